/*
 * Drives a tutorial enemy through idle, attack, hit and knock-out states using legacy Animation
 * clips, coroutines started by name, and BroadcastMessage calls to its child objects. Other
 * scripts feed in values with SendDamage and allowToAttack, then start ApplyAnime for a hit,
 * SendStun for a stun or Attack for a throw. The flags isStun, die and stuAttacking expose the
 * current state to them, and each hit sequence ends by starting Idle again.
 */
using System;
using System.Collections;
using UnityEngine;

[System.Serializable]
[RequireComponent(typeof(CharacterController))]
public class tutFatboy : MonoBehaviour
{
	public Transform target;

	/// <summary>
	/// Starts at 100 and loses damage on each ApplyAnime call; with the default 20, the fifth hit
	/// reaches 0 and takes the knock-out branch.
	/// </summary>
	public float hitPoints;

	public float damage;

	public bool angry;

	public GameObject tellBlink;

	/// <summary>
	/// True only during the 1.2-second window in Attack between the warning object appearing and
	/// the throw.
	/// </summary>
	public bool stuAttacking;

	public bool isStun;

	public bool die;

	public AudioClip attack;

	public AudioClip headShot;

	public AudioClip bodyShot;

	public AudioClip headHit;

	public AudioClip bodyHit;

	public AudioClip koHit;

	public AudioClip ko;

	/// <summary>
	/// Lets only one Attack sequence run at a time; it is false from the start of a throw until 3.3
	/// seconds later.
	/// </summary>
	public bool attackOnce;

	public tutFatboy()
	{
		hitPoints = 100f;
		damage = 20f;
	}

	public virtual void allowToAttack(bool canAttack)
	{
		angry = canAttack;
	}

	/// <summary>
	/// Idle and an Attack started by name are stopped so the cough animation is not overridden;
	/// isStun is true for stun seconds. Attack is only stopped: starting it here would clear
	/// attackOnce for good.
	/// </summary>
	public virtual IEnumerator SendStun(float stun)
	{
		isStun = true;
		StartCoroutine("Idle");
		StopCoroutine("Idle");
		StopCoroutine("Attack");
		animation.Play("cough");
		BroadcastMessage("hitFace");
		yield return new WaitForSeconds(stun);
		isStun = false;
		BroadcastMessage("normalFace");
		StartCoroutine("Idle");
	}

	public virtual void SendDamage(float sd)
	{
		// The stored value is used by every later ApplyAnime call, not only the next one.
		damage = sd;
	}

	/// <summary>
	/// anime picks the reaction: 0 plays the head-shot clip and sounds, any other value the
	/// body-shot ones; reaching zero hit points overrides both.
	/// </summary>
	public virtual IEnumerator ApplyAnime(float anime)
	{
		StartCoroutine("Idle");
		StopCoroutine("Idle");
		StopCoroutine("Attack");
		hitPoints = hitPoints - damage;
		if (hitPoints <= 0f)
		{
			BroadcastMessage("hideHead");
			BroadcastMessage("hideBody");
			BroadcastMessage("wudiHead");
			BroadcastMessage("wudiBody");
			BroadcastMessage("hitFace");
			animation.Play("deadshoot");
			AudioSource.PlayClipAtPoint(koHit, transform.position);
			AudioSource.PlayClipAtPoint(ko, transform.position);
			yield return new WaitForSeconds(1f);
			BroadcastMessage("scareFace");
			BroadcastMessage("changeMode");
			die = true;
			animation.Play("beinggood");
			// Refills by 100 rather than resetting, so overkill carries over: at -20 the enemy
			// comes back with 80.
			hitPoints = hitPoints + 100f;
			yield return new WaitForSeconds(5f);
			animation.Play("goodtoidle");
			animation.Play("idle");
			die = false;
			BroadcastMessage("MoveIdleHead");
			BroadcastMessage("MoveIdleBody");
			BroadcastMessage("notWudiHead");
			BroadcastMessage("notWudiBody");
			BroadcastMessage("normalFace");
			// With the final one-second wait, a knock-out keeps Idle from restarting for 17
			// seconds in all.
			yield return new WaitForSeconds(10f);
		}
		else if (anime == 0f)
		{
			BroadcastMessage("hitFace");
			animation.Play("headshoot");
			AudioSource.PlayClipAtPoint(headShot, transform.position);
			AudioSource.PlayClipAtPoint(headHit, transform.position);
		}
		else
		{
			BroadcastMessage("hitFace");
			animation.Play("normalshoot");
			AudioSource.PlayClipAtPoint(bodyShot, transform.position);
			AudioSource.PlayClipAtPoint(bodyHit, transform.position);
		}
		yield return new WaitForSeconds(1f);
		BroadcastMessage("MoveIdleHead");
		BroadcastMessage("MoveIdleBody");
		BroadcastMessage("notWudiHead");
		BroadcastMessage("notWudiBody");
		BroadcastMessage("normalFace");
		StartCoroutine("Idle");
	}

	public virtual void Start()
	{
		attackOnce = true;
		if (target == null && GameObject.FindWithTag("Player"))
		{
			target = GameObject.FindWithTag("Player").transform;
		}
		animation.Play("idle");
		StartCoroutine("Idle");
	}

	public virtual void Idle()
	{
		animation.Play("idle");
		stuAttacking = false;
	}

	public virtual IEnumerator Attack()
	{
		if (attackOnce)
		{
			attackOnce = false;
			animation.Play("throw");
			yield return new WaitForSeconds(0.1f);
			UnityEngine.Object.Instantiate(tellBlink);
			stuAttacking = true;
			yield return new WaitForSeconds(1.2f);
			stuAttacking = false;
			BroadcastMessage("Throw");
			AudioSource.PlayClipAtPoint(attack, transform.position);
			yield return new WaitForSeconds(2f);
			attackOnce = true;
		}
	}

	public virtual void Main()
	{
	}
}
