/*
 * Passes a head hit up to the parent, sending SendDamage first and then ApplyAnime with anime 0 so
 * the head reaction plays. The collider centre is set on message for idle, sleep, game and hidden
 * poses.
 */
using System;
using UnityEngine;

[System.Serializable]
public class gotHeadShotA : MonoBehaviour
{
	public gotHeadShotA()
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
		Boo.Lang.Runtime.RuntimeServices.SetProperty(collider, "center", new Vector3(0.2586563f, 0.2557866f, 0.02065335f * -1));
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
		// Only y is negated, so MoveIdleHead restores the hit zone.
		Boo.Lang.Runtime.RuntimeServices.SetProperty(collider, "center", new Vector3(0.2586563f, 0.2557866f * -1, 0.02065335f * -1));
	}

	public void Main()
	{
	}
}
