/*
 * Drives an enemy character through a loop of coroutines. Idle waits a random 2.5 to 3 seconds
 * and, when angry is set, may start Attack or doubleAttack, and each of those restarts Idle when
 * it finishes. Outside calls steer the loop: allowToAttack and isDie set flags, SendDamage sets
 * the damage for the next hit, SendStun pauses the character, and ApplyAnime subtracts damage and
 * plays a hit or knockout sequence. Update may start blockAttack on a Fire1 press when the teacher
 * object's weapon and rotation and the blackboard's level state allow it. The parts coordinate
 * through shared flags and through BroadcastMessage to components, such as fatboyThrow2, which
 * spawns projectiles.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
[RequireComponent(typeof(CharacterController))]
public class fatboy : MonoBehaviour
{
	public Transform target;

	/// <summary>
	/// Starts at 100. Each ApplyAnime call subtracts damage from it, and it is reset to 100 after a
	/// knockout.
	/// </summary>
	public float hitPoints;

	/// <summary>
	/// Amount subtracted by each ApplyAnime call, which SendDamage replaces. With the default of
	/// 20, the fifth hit from full health takes hitPoints to 0 and triggers the knockout branch.
	/// </summary>
	public float damage;

	/// <summary>
	/// Idle picks attacks, and Attack and doubleAttack throw, only while this is true. It is
	/// checked again after the 1.2 s tell, so clearing it during the tell cancels the throw.
	/// </summary>
	public bool angry;

	public GameObject tellBlink;

	/// <summary>
	/// True only during the 1.2 second tell window before a throw.
	/// </summary>
	public bool stuAttacking;

	public bool isStun;

	/// <summary>
	/// Starts true, so Update clears the combat flags every frame until isDie(false) is called.
	/// </summary>
	public bool die;

	private bool isAttacking;

	private bool isBlocking;

	private bool dying;

	/// <summary>
	/// Percent chance that a qualifying Fire1 press produces a block. It is compared against an
	/// integer roll from 0 to 99.
	/// </summary>
	public float blockPercentage;

	public AudioClip attack;

	public AudioClip headShot;

	public AudioClip bodyShot;

	public AudioClip headHit;

	public AudioClip bodyHit;

	public AudioClip koHit;

	public AudioClip ko;

	public AudioClip cough;

	private GameObject teacherLink;

	private GameObject blackboard;

	public fatboy()
	{
		this.hitPoints = 100f;
		this.damage = 20f;
		this.die = true;
		this.blockPercentage = 50f;
	}

	public virtual void Awake()
	{
		// Both lookups run once, and Update dereferences the results every frame, so objects with
		// these names must exist in the scene.
		this.teacherLink = GameObject.Find("teacher");
		this.blackboard = GameObject.Find("blackboard");
	}

	public virtual void allowToAttack(bool canAttack)
	{
		this.angry = canAttack;
	}

	public virtual void isDie(bool dieOrNot)
	{
		this.die = dieOrNot;
	}

	public virtual void Update()
	{
		if (this.die)
		{
			this.angry = false;
			this.isStun = false;
			this.stuAttacking = false;
			this.isAttacking = false;
		}
		// Starts a block only if all of these hold: the teacher's selected weapon is 1, 3, 4, 5 or
		// 6; no stun, attack, block or knockout is under way; LevelMngr's controlSpeed equals 0;
		// each component of the teacher's local rotation lies inside its range, with w between
		// -0.18 and -0.07; and Fire1 went down this frame. blockAttack still rolls against
		// blockPercentage after this.
		if ((RuntimeServices.EqualityOperator(RuntimeServices.GetProperty(this.teacherLink.GetComponentInChildren(typeof(changeWeapon)), "selectedWeapon"), 1) || RuntimeServices.EqualityOperator(RuntimeServices.GetProperty(this.teacherLink.GetComponentInChildren(typeof(changeWeapon)), "selectedWeapon"), 3) || RuntimeServices.EqualityOperator(RuntimeServices.GetProperty(this.teacherLink.GetComponentInChildren(typeof(changeWeapon)), "selectedWeapon"), 4) || RuntimeServices.EqualityOperator(RuntimeServices.GetProperty(this.teacherLink.GetComponentInChildren(typeof(changeWeapon)), "selectedWeapon"), 5) || RuntimeServices.EqualityOperator(RuntimeServices.GetProperty(this.teacherLink.GetComponentInChildren(typeof(changeWeapon)), "selectedWeapon"), 6)) && (!this.isStun && !this.isAttacking && !this.isBlocking && !this.dying && RuntimeServices.EqualityOperator(RuntimeServices.GetProperty(this.blackboard.GetComponent("LevelMngr"), "controlSpeed"), 0) && this.teacherLink.transform.localRotation.x > 0.002f && this.teacherLink.transform.localRotation.x < 0.0155f && this.teacherLink.transform.localRotation.y > 0.9815f && this.teacherLink.transform.localRotation.y < 0.997f && this.teacherLink.transform.localRotation.z > 0.02f && this.teacherLink.transform.localRotation.z < 0.11f && this.teacherLink.transform.localRotation.w > 0.18f * -1 && this.teacherLink.transform.localRotation.w < 0.07f * -1 && Input.GetButtonDown("Fire1")))
		{
			this.StartCoroutine("blockAttack");
		}
	}

	public virtual IEnumerator SendStun(float stun)
	{
		this.stuAttacking = false;
		this.isAttacking = false;
		// Starting and then stopping the loop coroutines by name ends every running instance of
		// them, because StopCoroutine with a name stops all coroutines started under that name.
		// The new instances run only up to their first yield.
		this.StartCoroutine("Idle");
		this.StartCoroutine("Attack");
		this.StartCoroutine("doubleAttack");
		this.StopCoroutine("Idle");
		this.StopCoroutine("Attack");
		this.StopCoroutine("doubleAttack");
		// Set after the Idle restart, which clears isStun, so the flag survives. While it holds,
		// Update cannot start a block.
		this.isStun = true;
		base.BroadcastMessage("hitFace");
		base.animation.Play("cough");
		base.audio.PlayOneShot(this.cough);
		base.BroadcastMessage("hitFace");
		yield return new WaitForSeconds(stun);
		this.isStun = false;
		base.BroadcastMessage("normalFace");
		this.StartCoroutine("Idle");
	}

	public virtual void SendDamage(float sd)
	{
		this.damage = sd;
	}

	public virtual IEnumerator ApplyAnime(float anime)
	{
		// Same start-then-stop pattern as in SendStun, which here also ends any block in progress
		// before the hit reaction plays.
		this.StartCoroutine("Idle");
		this.StartCoroutine("Attack");
		this.StartCoroutine("doubleAttack");
		this.StartCoroutine("blockAttack");
		this.StopCoroutine("Idle");
		this.StopCoroutine("Attack");
		this.StopCoroutine("doubleAttack");
		this.StopCoroutine("blockAttack");
		this.hitPoints = this.hitPoints - this.damage;
		this.stuAttacking = false;
		this.isAttacking = false;
		this.isBlocking = false;
		this.isStun = false;
		this.dying = false;
		// Knockout when hitPoints reaches 0 or less, for example 20 - 20 = 0. dying stays true
		// through 16 seconds of waits, which keeps Update from blocking. hitPoints is restored to
		// 100 after the first second.
		if (!(this.hitPoints > 0f))
		{
			this.dying = true;
			this.angry = false;
			base.BroadcastMessage("hideHead");
			base.BroadcastMessage("hideBody");
			base.BroadcastMessage("wudiHead");
			base.BroadcastMessage("wudiBody");
			base.BroadcastMessage("hitFace");
			base.animation.Play("deadshoot");
			AudioSource.PlayClipAtPoint(this.koHit, base.transform.position);
			AudioSource.PlayClipAtPoint(this.ko, base.transform.position);
			yield return new WaitForSeconds(1f);
			base.BroadcastMessage("scareFace");
			base.BroadcastMessage("changeMode");
			base.animation.Play("beinggood");
			this.hitPoints = 100f;
			yield return new WaitForSeconds(5f);
			base.animation.Play("goodtoidle");
			base.animation.Play("idle");
			base.BroadcastMessage("MoveIdleHead");
			base.BroadcastMessage("MoveIdleBody");
			base.BroadcastMessage("notWudiHead");
			base.BroadcastMessage("notWudiBody");
			base.BroadcastMessage("normalFace");
			yield return new WaitForSeconds(10f);
			this.dying = false;
		}
		else if (anime == 0f)
		{
			// An anime value of 0 selects the head reaction, and any other value selects the body
			// reaction.
			base.BroadcastMessage("hitFace");
			base.animation.Play("headshoot");
			AudioSource.PlayClipAtPoint(this.headShot, base.transform.position);
			AudioSource.PlayClipAtPoint(this.headHit, base.transform.position);
		}
		else
		{
			base.BroadcastMessage("hitFace");
			base.animation.Play("normalshoot");
			AudioSource.PlayClipAtPoint(this.bodyShot, base.transform.position);
			AudioSource.PlayClipAtPoint(this.bodyHit, base.transform.position);
		}
		// Every branch, the knockout one included, ends here. After one more second the head and
		// body are restored and the idle loop restarts.
		yield return new WaitForSeconds(1f);
		base.BroadcastMessage("MoveIdleHead");
		base.BroadcastMessage("MoveIdleBody");
		base.BroadcastMessage("notWudiHead");
		base.BroadcastMessage("notWudiBody");
		base.BroadcastMessage("normalFace");
		this.StartCoroutine("Idle");
	}

	public virtual void Start()
	{
		// Fills target only when it is unset and a Player-tagged object exists.
		if (this.target == null && GameObject.FindWithTag("Player"))
		{
			this.target = GameObject.FindWithTag("Player").transform;
		}
		base.animation.Play("idle");
		this.StartCoroutine("Idle");
	}

	public virtual IEnumerator Idle()
	{
		// Ending any running attacks first means only one behaviour stays active when Idle is
		// restarted from elsewhere.
		this.StartCoroutine("Attack");
		this.StartCoroutine("doubleAttack");
		this.StopCoroutine("Attack");
		this.StopCoroutine("doubleAttack");
		base.animation.Play("idle");
		this.stuAttacking = false;
		this.isAttacking = false;
		this.isBlocking = false;
		this.isStun = false;
		// roll is in [0, 10). Above 8 picks doubleAttack (about 20%), above 5 picks Attack (about
		// 30%), and anything else runs another idle pass. For example, 6.3 starts Attack after the
		// wait.
		float roll = UnityEngine.Random.Range(0f, 10f);
		if (this.angry)
		{
			if (roll > 8f)
			{
				yield return new WaitForSeconds(UnityEngine.Random.Range(2.5f, 3f));
				this.StartCoroutine("doubleAttack");
			}
			else if (roll > 5f)
			{
				yield return new WaitForSeconds(UnityEngine.Random.Range(2.5f, 3f));
				this.StartCoroutine("Attack");
			}
			else
			{
				yield return new WaitForSeconds(UnityEngine.Random.Range(2.5f, 3f));
				this.StartCoroutine("Idle");
			}
		}
		else
		{
			yield return new WaitForSeconds(UnityEngine.Random.Range(2.5f, 3f));
			this.StartCoroutine("Idle");
		}
	}

	public virtual IEnumerator Attack()
	{
		base.animation.Play("throw");
		yield return new WaitForSeconds(0.1f);
		// Set after 0.1 s, it keeps Update from starting a block while the attack runs.
		this.isAttacking = true;
		if (this.angry)
		{
			UnityEngine.Object.Instantiate(this.tellBlink);
			this.stuAttacking = true;
			yield return new WaitForSeconds(1.2f);
			this.stuAttacking = false;
			// This second check lets allowToAttack(false) during the tell cancel the throw. The
			// coroutine still clears isAttacking and returns to Idle.
			if (this.angry)
			{
				base.BroadcastMessage("Throw");
				AudioSource.PlayClipAtPoint(this.attack, base.transform.position);
				yield return new WaitForSeconds(0.5f);
			}
		}
		this.isAttacking = false;
		this.StartCoroutine("Idle");
	}

	public virtual IEnumerator doubleAttack()
	{
		base.animation.Play("throw");
		yield return new WaitForSeconds(0.1f);
		this.isAttacking = true;
		if (this.angry)
		{
			UnityEngine.Object.Instantiate(this.tellBlink);
			this.stuAttacking = true;
			yield return new WaitForSeconds(1.2f);
			this.stuAttacking = false;
			if (this.angry)
			{
				base.BroadcastMessage("Throw");
				AudioSource.PlayClipAtPoint(this.attack, base.transform.position);
				yield return new WaitForSeconds(0.5f);
				// Second throw, half a second after the first. fatboyThrow2 responds to
				// DoubleThrow.
				base.BroadcastMessage("DoubleThrow");
				AudioSource.PlayClipAtPoint(this.attack, base.transform.position);
				yield return new WaitForSeconds(0.5f);
			}
		}
		this.isAttacking = false;
		this.StartCoroutine("Idle");
	}

	public virtual IEnumerator blockAttack()
	{
		int chance = UnityEngine.Random.Range(0, 100);
		// With blockPercentage at 50, rolls of 0 to 49 block, while 50 to 99 do nothing and leave
		// the current loop running.
		if (chance < this.blockPercentage)
		{
			this.StartCoroutine("Idle");
			this.StartCoroutine("Attack");
			this.StartCoroutine("doubleAttack");
			this.StopCoroutine("Idle");
			this.StopCoroutine("Attack");
			this.StopCoroutine("doubleAttack");
			this.stuAttacking = false;
			this.isAttacking = false;
			this.isBlocking = true;
			base.animation.Play("throw");
			yield return new WaitForSeconds(0.1f);
			// Head and body are hidden and the wudi messages are sent for one second, then both
			// are restored.
			base.BroadcastMessage("hideHead");
			base.BroadcastMessage("hideBody");
			base.BroadcastMessage("wudiHead");
			base.BroadcastMessage("wudiBody");
			AudioSource.PlayClipAtPoint(this.attack, base.transform.position);
			yield return new WaitForSeconds(1f);
			base.BroadcastMessage("MoveIdleHead");
			base.BroadcastMessage("MoveIdleBody");
			base.BroadcastMessage("notWudiHead");
			base.BroadcastMessage("notWudiBody");
			this.isBlocking = false;
			this.StartCoroutine("Idle");
		}
	}

	public virtual void Main()
	{
	}
}
[Serializable]
public class fatboyThrow2 : MonoBehaviour
{
	public Rigidbody projectile1;

	public Rigidbody projectile2;

	public Rigidbody projectile3;

	public float initialSpeed;

	public fatboyThrow2()
	{
		this.initialSpeed = 3f;
	}

	public virtual void DoubleThrow()
	{
		// roll is in [0, 3): values of 2 or more pick projectile1, 1 to 2 projectile2, and below
		// 1 projectile3, about a third each.
		float roll = UnityEngine.Random.Range(0f, 3f);
		Rigidbody instantiatedProjectile = null;
		if (!(roll < 2f))
		{
			instantiatedProjectile = (Rigidbody)UnityEngine.Object.Instantiate(this.projectile1, base.transform.position, base.transform.rotation);
		}
		else if (!(roll < 1f))
		{
			instantiatedProjectile = (Rigidbody)UnityEngine.Object.Instantiate(this.projectile2, base.transform.position, base.transform.rotation);
		}
		else
		{
			instantiatedProjectile = (Rigidbody)UnityEngine.Object.Instantiate(this.projectile3, base.transform.position, base.transform.rotation);
		}
		// Velocity points along this object's local forward axis at initialSpeed, which defaults
		// to 3 units per second.
		instantiatedProjectile.velocity = base.transform.TransformDirection(new Vector3(0, 0, this.initialSpeed));
		// Keeps the new projectile from colliding with the thrower's root collider.
		UnityEngine.Physics.IgnoreCollision(instantiatedProjectile.collider, base.transform.root.collider);
	}

	public virtual void Main()
	{
	}
}
