/*
 * Passes a head hit up to the parent, sending SendDamage and then ApplyAnime with anime 0, and
 * moves its collider centre between an idle position and a hidden one.
 */
using System;
using UnityEngine;

[System.Serializable]
public class gotHeadShotMain : MonoBehaviour
{
	public gotHeadShotMain()
	{
	}

	public void SendAnime(float damage)
	{
		int anime = 0;
		SendMessageUpwards("SendDamage", damage, SendMessageOptions.DontRequireReceiver);
		SendMessageUpwards("ApplyAnime", anime, SendMessageOptions.DontRequireReceiver);
	}

	public void MoveIdleHead()
	{
		Boo.Lang.Runtime.RuntimeServices.SetProperty(collider, "center", new Vector3(0.0002454631f, 0.2668192f, 0.1061236f));
	}

	public void hideHead()
	{
		// The hidden centre is the idle centre with y negated.
		Boo.Lang.Runtime.RuntimeServices.SetProperty(collider, "center", new Vector3(0.0002454631f, 0.2668192f * -1, 0.1061236f));
	}

	public void Main()
	{
	}
}
