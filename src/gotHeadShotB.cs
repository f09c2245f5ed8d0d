/*
 * Same head-hit relay as gotHeadShotA, using anime 0 with SendDamage sent first. Its sleep and
 * game centres match gotHeadShotA; only the idle and hidden centres differ.
 */
using System;
using UnityEngine;

[System.Serializable]
public class gotHeadShotB : MonoBehaviour
{
	public gotHeadShotB()
	{
	}

	public void SendAnime(float damage)
	{
		// 0 selects the head branch in ApplyAnime.
		int anime = 0;
		SendMessageUpwards("SendDamage", damage, SendMessageOptions.DontRequireReceiver);
		SendMessageUpwards("ApplyAnime", anime, SendMessageOptions.DontRequireReceiver);
	}

	public void MoveIdleHead()
	{
		Boo.Lang.Runtime.RuntimeServices.SetProperty(collider, "center", new Vector3(0.2586563f, 0.2657866f, 0.008f));
	}

	public void MoveSleepHead()
	{
		Boo.Lang.Runtime.RuntimeServices.SetProperty(collider, "center", new Vector3(0.2666563f, 0.1797866f, 0.1706533f));
	}

	public void MoveGameHead()
	{
		Boo.Lang.Runtime.RuntimeServices.SetProperty(collider, "center", new Vector3(0.262563f, 0.2357866f, 0.1206534f));
	}

	public void hideHead()
	{
		// This is the MoveIdleHead centre with y negated.
		Boo.Lang.Runtime.RuntimeServices.SetProperty(collider, "center", new Vector3(0.2586563f, 0.2657866f * -1, 0.008f));
	}

	public void Main()
	{
	}
}
