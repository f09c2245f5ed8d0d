/*
 * Passes a body hit up to the parent as SendDamage followed by ApplyAnime with anime 1, and moves
 * its collider centre between an idle position and a hidden one.
 */
using System;
using UnityEngine;

[System.Serializable]
public class gotBodyShotMain : MonoBehaviour
{
	public gotBodyShotMain()
	{
	}

	public void SendAnime(float damage)
	{
		int anime = 1;
		SendMessageUpwards("SendDamage", damage, SendMessageOptions.DontRequireReceiver);
		SendMessageUpwards("ApplyAnime", anime, SendMessageOptions.DontRequireReceiver);
	}

	public void MoveIdleBody()
	{
		Boo.Lang.Runtime.RuntimeServices.SetProperty(collider, "center", new Vector3(0.01076241f * -1, 0.1435515f, 0.03359042f));
	}

	public void hideBody()
	{
		// The hidden centre is the idle centre with y negated; MoveIdleBody restores it.
		Boo.Lang.Runtime.RuntimeServices.SetProperty(collider, "center", new Vector3(0.01076241f * -1, 0.1435515f * -1, 0.03359042f));
	}

	public void Main()
	{
	}
}
