/*
 * Drives a classroom character as a loop of named coroutines: Start launches Idle, and Idle,
 * Attack, extraAttack and guitarConfuse each end by starting Idle again. Idle picks the next
 * behaviour at random, choosing attacks only while angry and the guitar routine only while calm.
 * Hits arrive as SendDamage followed by ApplyAnime, and stuns arrive as SendStun. These stop the
 * named coroutines, play a reaction, broadcast face and collider messages to child components,
 * then restart Idle. The die flag starts true and keeps angry and the attack flags cleared every
 * frame until isDie(false) is called.
 */
using System;
using UnityEngine;

[System.Serializable]
[RequireComponent(typeof(CharacterController))]
public class girl : MonoBehaviour
{
	/// <summary>
	/// Start fills this from an object tagged Player when it is left unassigned.
	/// </summary>
	public Transform target;
	/// <summary>
	/// ApplyAnime subtracts damage from this on each hit; reaching zero or below starts the
	/// knockout sequence, which sets it back to 100.
	/// </summary>
	public float hitPoints;
	/// <summary>
	/// SendDamage overwrites this just before each ApplyAnime, so the default of 20 applies only
	/// until the first hit message.
	/// </summary>
	public float damage;
	/// <summary>
	/// Gates every attack choice in Idle and is checked again after each attack wind-up;
	/// allowToAttack sets it, and Update forces it false while die is true.
	/// </summary>
	public bool angry;
	public GameObject tellBlink;
	/// <summary>
	/// True only during the 1.2 second wind-up of Attack and extraAttack, from spawning tellBlink
	/// until the throw.
	/// </summary>
	public bool stuAttacking;
	public bool isStun;
	/// <summary>
	/// Defaults to true, so Update keeps the character passive until isDie(false) is called.
	/// </summary>
	public bool die;
	private bool isAttacking;
	private bool dying;
	private bool isPlayingGuitar;
	public AudioClip attack;
	public AudioClip headShot;
	public AudioClip bodyShot;
	public AudioClip headHit;
	public AudioClip bodyHit;
	public AudioClip koHit;
	public AudioClip ko;
	public AudioClip cough;
	public AudioClip playGuitar;
	private GameObject teacherLink;
	private GameObject blackboard;
	/// <summary>
	/// These are static, so every instance shares the same five students and the last Awake to run
	/// sets them; extraAttack reads their components directly, so each named object must exist when
	/// it runs.
	/// </summary>
	private static GameObject student2;
	private static GameObject student3;
	private static GameObject student4;
	private static GameObject student5;
	private static GameObject student7;
	public Texture2D confuseImage;

	/// <summary>
	/// These are default values; serialized inspector values, when present, replace them after
	/// construction.
	/// </summary>
	public girl()
	{
		hitPoints = 100f;
		damage = 20f;
		die = true;
	}

	public void Awake()
	{
		teacherLink = GameObject.Find("teacher");
		blackboard = GameObject.Find("blackboard");
		student2 = GameObject.Find("normalAb");
		student3 = GameObject.Find("normalAc");
		student4 = GameObject.Find("normalB1a");
		student5 = GameObject.Find("normalB1b");
		student7 = GameObject.Find("normalB2b");
	}

	public void allowToAttack(bool canAttack)
	{
		angry = canAttack;
	}

	public void isDie(bool dieOrNot)
	{
		die = dieOrNot;
	}

	public void Update()
	{
		// This runs every frame, so no attack can start or stay flagged while die is true, even
		// after allowToAttack(true).
		if (die)
		{
			angry = false;
			isStun = false;
			stuAttacking = false;
			isAttacking = false;
		}
		// Becoming angry mid-song cuts guitarConfuse short. Starting it and then stopping it by
		// name halts every running copy, including the one already playing, before Idle resumes.
		if (angry && isPlayingGuitar)
		{
			isPlayingGuitar = false;
			StartCoroutine("guitarConfuse");
			StopCoroutine("guitarConfuse");
			StartCoroutine("Idle");
		}
	}

	/// <summary>
	/// A stun does not lower hitPoints; the character coughs with isStun set for the given number
	/// of seconds, then returns to Idle.
	/// </summary>
	public System.Collections.IEnumerator SendStun(float stun)
	{
		stuAttacking = false;
		isAttacking = false;
		isStun = true;
		isPlayingGuitar = false;
		// Starting each named coroutine and then stopping it by name halts every running copy of
		// it. Each start runs only up to its first yield, and the cough played below replaces any
		// animation those starts set.
		StartCoroutine("Idle");
		StartCoroutine("Attack");
		StartCoroutine("extraAttack");
		StartCoroutine("guitarConfuse");
		StopCoroutine("Idle");
		StopCoroutine("Attack");
		StopCoroutine("extraAttack");
		StopCoroutine("guitarConfuse");
		BroadcastMessage("hitFace");
		animation.Play("cough");
		audio.PlayOneShot(cough);
		BroadcastMessage("hitFace");
		yield return new WaitForSeconds(stun);
		isStun = false;
		BroadcastMessage("normalFace");
		StartCoroutine("Idle");
		yield break;
	}

	public void SendDamage(float sd)
	{
		damage = sd;
	}

	/// <summary>
	/// Runs after SendDamage from a hit collider; anime 0 picks the head reaction and any other
	/// value the body reaction. For example, with damage 20, hitPoints goes 100, 80, 60, 40, 20,
	/// and the fifth hit reaches 0, which counts as a knockout because the test is &lt;= 0.
	/// </summary>
	public System.Collections.IEnumerator ApplyAnime(float anime)
	{
		StartCoroutine("Idle");
		StartCoroutine("Attack");
		StartCoroutine("extraAttack");
		StartCoroutine("guitarConfuse");
		StopCoroutine("Idle");
		StopCoroutine("Attack");
		StopCoroutine("extraAttack");
		StopCoroutine("guitarConfuse");
		hitPoints -= damage;
		stuAttacking = false;
		isAttacking = false;
		isPlayingGuitar = false;
		dying = false;
		if (hitPoints <= 0f)
		{
			// The knockout path takes about 17 seconds: the 1 s, 5 s and 10 s waits here plus the
			// shared 1 s wait below, after which Idle restarts.
			dying = true;
			angry = false;
			// hideHead and hideBody move the hit colliders by negating the y of their centres;
			// MoveIdleHead and MoveIdleBody below put them back.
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
			animation.Play("beinggood");
			// Health is refilled partway through the knockout, so later hits count down from 100.
			hitPoints = 100;
			yield return new WaitForSeconds(5f);
			animation.Play("goodtoidle");
			animation.Play("idle");
			BroadcastMessage("MoveIdleHead");
			BroadcastMessage("MoveIdleBody");
			BroadcastMessage("notWudiHead");
			BroadcastMessage("notWudiBody");
			BroadcastMessage("normalFace");
			yield return new WaitForSeconds(10f);
			dying = false;
		}
		else
		{
			if (anime == 0f)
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
		}
		// Both branches end here, so face and collider state is reset again even after the
		// knockout branch has already done so.
		yield return new WaitForSeconds(1f);
		BroadcastMessage("MoveIdleHead");
		BroadcastMessage("MoveIdleBody");
		BroadcastMessage("notWudiHead");
		BroadcastMessage("notWudiBody");
		BroadcastMessage("normalFace");
		StartCoroutine("Idle");
		yield break;
	}

	public void Start()
	{
		if (target == null && GameObject.FindWithTag("Player"))
		{
			target = GameObject.FindWithTag("Player").transform;
		}
		animation.Play("idle");
		StartCoroutine("Idle");
	}

	public System.Collections.IEnumerator Idle()
	{
		// Stops any attack or guitar coroutine still running so a fresh Idle does not overlap
		// them; each start reaches only its first yield before it is stopped.
		StartCoroutine("Attack");
		StartCoroutine("extraAttack");
		StartCoroutine("guitarConfuse");
		StopCoroutine("Attack");
		StopCoroutine("extraAttack");
		StopCoroutine("guitarConfuse");
		animation.Play("idle");
		stuAttacking = false;
		isAttacking = false;
		isPlayingGuitar = false;
		// rand lies in 0 to 10. When angry, a value above 8 (about a fifth) starts extraAttack,
		// above 5 (about three tenths) starts Attack, and otherwise Idle repeats. When calm, a
		// value above 8 starts guitarConfuse and anything else repeats Idle.
		float rand = UnityEngine.Random.Range(0f, 10f);
		if (angry)
		{
			if (rand > 8f)
			{
				yield return new WaitForSeconds(UnityEngine.Random.Range(2.5f, 3f));
				StartCoroutine("extraAttack");
			}
			else if (rand > 5f)
			{
				yield return new WaitForSeconds(UnityEngine.Random.Range(2.5f, 3f));
				StartCoroutine("Attack");
			}
			else
			{
				yield return new WaitForSeconds(UnityEngine.Random.Range(2.5f, 3f));
				// Idle loops by starting a new copy of itself by name, so StopCoroutine("Idle")
				// can end it.
				StartCoroutine("Idle");
			}
		}
		else if (rand > 8f)
		{
			yield return new WaitForSeconds(UnityEngine.Random.Range(3f, 4f));
			StartCoroutine("guitarConfuse");
		}
		else
		{
			yield return new WaitForSeconds(UnityEngine.Random.Range(3f, 4f));
			StartCoroutine("Idle");
		}
		yield break;
	}

	public System.Collections.IEnumerator Attack()
	{
		animation.Play("throw");
		yield return new WaitForSeconds(0.1f);
		// isAttacking is raised even when not angry, and every exit path clears it.
		isAttacking = true;
		if (angry)
		{
			Instantiate(tellBlink);
			stuAttacking = true;
			yield return new WaitForSeconds(1.2f);
			stuAttacking = false;
			// angry is checked again after the wind-up, so calming down during the 1.2 s window
			// cancels the throw.
			if (angry)
			{
				BroadcastMessage("Throw");
				AudioSource.PlayClipAtPoint(attack, transform.position);
				yield return new WaitForSeconds(0.5f);
				isAttacking = false;
				StartCoroutine("Idle");
			}
			else
			{
				isAttacking = false;
				StartCoroutine("Idle");
			}
		}
		else
		{
			isAttacking = false;
			StartCoroutine("Idle");
		}
		yield break;
	}

	public System.Collections.IEnumerator extraAttack()
	{
		animation.Play("throw");
		yield return new WaitForSeconds(0.1f);
		Debug.Log("all attack!");
		isAttacking = true;
		if (angry)
		{
			Instantiate(tellBlink);
			stuAttacking = true;
			// Each of the five students joins in only if its studentMode is angry and its
			// normalstudent is not already attacking, stunned or being hit; callAttack is invoked
			// by name at runtime.
			if (((studentMode)student2.GetComponentInChildren(typeof(studentMode))).isAngry && !((normalstudent)student2.GetComponent("normalstudent")).isAttacking && !((normalstudent)student2.GetComponent("normalstudent")).isStun && !((normalstudent)student2.GetComponent("normalstudent")).gettingHit)
			{
				UnityScript.Lang.UnityRuntimeServices.Invoke(student2.GetComponent("normalstudent"), "callAttack", new object[0], typeof(MonoBehaviour));
			}
			if (((studentMode)student3.GetComponentInChildren(typeof(studentMode))).isAngry && !((normalstudent)student3.GetComponent("normalstudent")).isAttacking && !((normalstudent)student3.GetComponent("normalstudent")).isStun && !((normalstudent)student3.GetComponent("normalstudent")).gettingHit)
			{
				UnityScript.Lang.UnityRuntimeServices.Invoke(student3.GetComponent("normalstudent"), "callAttack", new object[0], typeof(MonoBehaviour));
			}
			if (((studentMode)student4.GetComponentInChildren(typeof(studentMode))).isAngry && !((normalstudent)student4.GetComponent("normalstudent")).isAttacking && !((normalstudent)student4.GetComponent("normalstudent")).isStun && !((normalstudent)student4.GetComponent("normalstudent")).gettingHit)
			{
				UnityScript.Lang.UnityRuntimeServices.Invoke(student4.GetComponent("normalstudent"), "callAttack", new object[0], typeof(MonoBehaviour));
			}
			if (((studentMode)student5.GetComponentInChildren(typeof(studentMode))).isAngry && !((normalstudent)student5.GetComponent("normalstudent")).isAttacking && !((normalstudent)student5.GetComponent("normalstudent")).isStun && !((normalstudent)student5.GetComponent("normalstudent")).gettingHit)
			{
				UnityScript.Lang.UnityRuntimeServices.Invoke(student5.GetComponent("normalstudent"), "callAttack", new object[0], typeof(MonoBehaviour));
			}
			if (((studentMode)student7.GetComponentInChildren(typeof(studentMode))).isAngry && !((normalstudent)student7.GetComponent("normalstudent")).isAttacking && !((normalstudent)student7.GetComponent("normalstudent")).isStun && !((normalstudent)student7.GetComponent("normalstudent")).gettingHit)
			{
				UnityScript.Lang.UnityRuntimeServices.Invoke(student7.GetComponent("normalstudent"), "callAttack", new object[0], typeof(MonoBehaviour));
			}
			yield return new WaitForSeconds(1.2f);
			stuAttacking = false;
			// Unlike Attack, this path broadcasts no Throw message; only the sound plays before
			// returning to Idle.
			if (angry)
			{
				AudioSource.PlayClipAtPoint(attack, transform.position);
				yield return new WaitForSeconds(0.5f);
				isAttacking = false;
				StartCoroutine("Idle");
			}
			else
			{
				isAttacking = false;
				StartCoroutine("Idle");
			}
		}
		else
		{
			isAttacking = false;
			StartCoroutine("Idle");
		}
		yield break;
	}

	public System.Collections.IEnumerator guitarConfuse()
	{
		animation.Play("throw");
		yield return new WaitForSeconds(0.1f);
		isPlayingGuitar = true;
		Debug.Log("guitarAttack!");
		AudioSource.PlayClipAtPoint(playGuitar, transform.position);
		// The effect lasts 5 to 10 seconds, counted down in 0.05 s steps; for example, 7 seconds
		// gives about 140 passes.
		float confuseTime = UnityEngine.Random.Range(5f, 10f);
		bool stillConfused = true;
		while (stillConfused)
		{
			// The tag is searched again on every pass, so FormulaChar objects created during the
			// song also receive confuseImage.
			GameObject[] formulaChars = GameObject.FindGameObjectsWithTag("FormulaChar");
			if (formulaChars != null)
			{
				for (int i = 0; i < formulaChars.Length; i++)
				{
					formulaChars[i].renderer.material.mainTexture = confuseImage;
				}
			}
			yield return new WaitForSeconds(0.05f);
			confuseTime -= 0.05f;
			if (confuseTime <= 0f)
			{
				stillConfused = false;
			}
		}
		isPlayingGuitar = false;
		StartCoroutine("Idle");
		yield break;
	}

	public void Main()
	{
	}
}
