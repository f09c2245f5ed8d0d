/*
 * Sets the Animation component's "throw" clip speed from throwSpeedScale, then calls Play on that
 * clip throwNo times whenever handThrow runs.
 */
using UnityEngine;
using System;
using UnityScript.Lang;

[Serializable]
public class throwAnimation : MonoBehaviour
{
	public float throwSpeedScale;
	
	public int throwNo;
	
	public void handThrow()
	{
		this.animation["throw"].normalizedSpeed = this.throwSpeedScale;
		for (int i = 0; i < this.throwNo; i++)
		{
			this.animation.Play("throw");
		}
	}
	
	public void Main()
	{
	}
	
	public throwAnimation()
	{
		this.throwSpeedScale = 10.0F;
		this.throwNo = 10;
	}
}
