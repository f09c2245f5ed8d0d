/*
 * Holds end-of-stage results that survive scene loads, since Awake keeps its GameObject alive.
 * Other scripts set values through the send messages and read combo and points back.
 */
using System;
using UnityEngine;

[Serializable]
public class PointAddUp : MonoBehaviour
{
	public int maxCombo = 0;
	public int remainingDig = 0;
	public int maxDignity = 0;
	public int points = 0;
	public int remainingTime = 0;
	
	public void Awake()

    {
        DontDestroyOnLoad(this);
    }
	
	public void sendCombo (int combo)
	{
		maxCombo = combo;
		return;
	}
	
	/// <summary>
	/// Float inputs are cast to int, dropping any fraction, so 37.9 becomes 37.
	/// </summary>
	public void sendDig (float dignity)
	{
		remainingDig = (int) dignity;
		return;
	}
	
	public void sendMaxDig (float maxDig)
	{
		maxDignity = (int) maxDig;
		return;
	}
	
	public void sendPoints (int curPoints)
	{
		points = curPoints;
		return;
	}
	
	public void sendTime (float timeRemained)
	{
		remainingTime = (int) timeRemained;
		return;
	}
	
	public int returnMaxCombo()
	{
		return maxCombo;
	}

	public int returnPoints() 
	{
		return points;
	}
	
	public void Main()
	{
	}
}
