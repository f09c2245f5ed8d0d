/*
 * Passes a body hit on this collider up to the parent's damage handlers, and shifts the collider
 * centre when girl broadcasts pose messages.
 */
using System;
using UnityEngine;

[System.Serializable]
public class gotBodyShot : MonoBehaviour
{
	public gotBodyShot()
	{
	}

	public void SendAnime(float damage)
	{
		int anime = 1;
		// SendDamage goes first so that damage is already set when ApplyAnime subtracts it; anime
		// 1 selects the body reaction.
		SendMessageUpwards("SendDamage", damage, SendMessageOptions.DontRequireReceiver);
		SendMessageUpwards("ApplyAnime", anime, SendMessageOptions.DontRequireReceiver);
	}

	public void MoveIdleBody()
	{
		Boo.Lang.Runtime.RuntimeServices.SetProperty(collider, "center", new Vector3(0.2634018f, 0.156062f, 0.0177478f));
	}

	public void MoveSleepBody()
	{
		Boo.Lang.Runtime.RuntimeServices.SetProperty(collider, "center", new Vector3(0.2634018f, 0.0156062f, 0.0177478f));
	}

	public void hideBody()
	{
		// Only y is negated, so MoveIdleBody's centre is mirrored.
		Boo.Lang.Runtime.RuntimeServices.SetProperty(collider, "center", new Vector3(0.2634018f, 0.156062f * -1, 0.0177478f));
	}

	public void Main()
	{
	}
}
