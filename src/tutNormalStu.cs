using System;
using System.Collections;
using UnityEngine;

[Serializable]
[RequireComponent (typeof(CharacterController))]
public class tutNormalStu : MonoBehaviour {
	// "Player" tags reference
	public Transform target; //Tag reference

	// Stu's basic attributes
	public float hitPoints = 60.0f;
	public float damage = 20.0f;

	// Status signal
	public bool angry; 	
	public bool gaming;	
	public bool sleeping;
	public bool angrySignal; 	
	public bool gamingSignal;	
	public bool sleepingSignal;

	// tell blink which notify player fat boy will attack at next time
	public GameObject tellBlink;

	// Set another script
	tutStuMode stuMode;

	// Character status
	public bool isStun = false; 
	public bool die = false; 
	public bool stuAttacking = false; 
	public bool stuPlaying = false; 

	// Normal sound effect
	public AudioClip attack;
	public AudioClip headShot;
	public AudioClip bodyShot;
	public AudioClip headHit;
	public AudioClip bodyHit;
	public AudioClip koHit;
	public AudioClip ko;

	bool sleepOnce = true;

	// Find game objects
	public void Awake () {
		stuMode = (tutStuMode)GetComponentInChildren(typeof(tutStuMode));
	}
	

	/// <summary>
	/// The listed coroutines are stopped by name, so any instance already running under those
	/// names is ended; all but GetSleep are first started, as starting GetSleep would use up
	/// sleepOnce. Afterwards only Idle is run again.
	/// </summary>
	public IEnumerator SendStun (float stun) { // Receive value "stun" from tutStuMode.cs
		// Set status
		isStun = true;

		// Re-start coroutines
		StartCoroutine("Idle");
		StartCoroutine("Attack");
		StartCoroutine("PlayGame");

		// Stop coroutines
		StopCoroutine("Idle");
		StopCoroutine("Attack");
		StopCoroutine("PlayGame");
		StopCoroutine("GetSleep");

		// Reset Status
		gaming = false;					
		sleeping = false;	
		stuPlaying = false; 

		// Play stun animation
		animation.Play("cough");

		// Wait for seconds, as Coroutines
		yield return new WaitForSeconds(stun);

		// Re-set status to false
		isStun = false; 

		// Re-start coroutines
		StartCoroutine("Idle");
		yield return null;
	}
	
	// Function attached to health button
	public void SendDamage (float sd) {
		// Replaces the damage taken per hit; it does not add to it.
		damage = sd;
	}
	
	// Define stu's attack speed and attack interval
	public IEnumerator allowToAttack (bool canAttack) {
		// Allow Attack. Set two conditions, player playing game, player is not in sleep
		angry = canAttack;
		angrySignal = canAttack; 

		// Two seconds for allowing attack
		yield return new WaitForSeconds (2.0f); 

		// Not Allow Attack. Set two conditions, player playing game, player is not in sleep
		angrySignal = false; 

		yield return null;
	}

	// Apply damage to Stu
	public IEnumerator ApplyAnime (float anime) {
		// Record Stu's status
		bool gamingSignal; 
		bool sleepingSignal; 

		// Record
		gamingSignal = gaming; 
		sleepingSignal = sleeping; 

		// Restart coroutines; PlayGame and GetSleep are only stopped, as starting them would set
		// gaming, sleeping and stuPlaying for the hit and use up sleepOnce
		StartCoroutine("Idle");
		StartCoroutine("Attack");

		// Stop coroutines
		StopCoroutine("Idle");
		StopCoroutine("Attack");
		StopCoroutine("PlayGame");
		StopCoroutine("GetSleep");

		// Get damage from player
		hitPoints = hitPoints - damage;

		// KO path: with 60 HP and 20 damage this is reached on the third hit; 60 HP are then added
		// back, so an overshoot to -20 gives 40.
		if (hitPoints <= 0)
		{
			// Transform Head SM and offset 
			BroadcastMessage ("hideHead");
			BroadcastMessage ("hideBody");
			BroadcastMessage ("wudiHead");
			BroadcastMessage ("wudiBody");
			BroadcastMessage ("hitFace");

			// Play Animation Ko
			animation.Play("deadshoot");

			// Send message to let player can move 
			target.gameObject.SendMessage("GamingDamage", false);
			target.gameObject.SendMessage("SleepingDamage", false);

			// Play ko sound effect
			AudioSource.PlayClipAtPoint(koHit,transform.position);
			AudioSource.PlayClipAtPoint(ko,transform.position);

			// Stay for 1 second
			yield return new WaitForSeconds (1.0f);

			// Show face
			BroadcastMessage ("scareFace");
		
			// Apply double damage
			BroadcastMessage ("changeMode");
			die = true;

			// Play Being Good Animation 
			animation.Play("beinggood");

			//  Recover HP 
			hitPoints = hitPoints + 60;

			// Stay for 3 seconds
			yield return new WaitForSeconds (3.0f);

			// Play Being Good Animation
			animation.Play("goodtoidle");
			animation.Play("idle");

			// Reset Boss
			die = false; 

			// Transform Head SM and offsets
			BroadcastMessage ("MoveIdleHead");
			BroadcastMessage ("MoveIdleBody");
			BroadcastMessage ("notWudiHead");
			BroadcastMessage ("notWudiBody");

			// Recover Face
			BroadcastMessage ("normalFace");

			// Stay for 10 seconds for cool down
			yield return new WaitForSeconds (10.0f);
		}
		else
		{
			// Allow move head sm or offset
			if ((anime == 0 || anime == 1) && gamingSignal == true)
			{
				// Reset head
				BroadcastMessage ("hitFace");
				target.gameObject.SendMessage("GamingDamage", false);
				animation.Stop("playgame");

				// Play Get Shoot Anime
				animation.Play("playgameshoot");
				 // Play hit sound effects on both places
				AudioSource.PlayClipAtPoint(bodyHit,transform.position);
				AudioSource.PlayClipAtPoint(bodyShot,transform.position);					
			}
			else if ((anime == 0 || anime == 1) && sleepingSignal == true)
			{
				// Reset head
				BroadcastMessage ("hitFace");
				target.gameObject.SendMessage("SleepingDamage", false);
				animation.Stop("sleep");

				// Play Get Shoot Anime
				animation.Play("sleepshoot");
				
				// Play hit sound effects on both places
				AudioSource.PlayClipAtPoint(headHit,transform.position);
				AudioSource.PlayClipAtPoint(bodyShot,transform.position);
			}
			else if (anime == 0)
			{
				// Transform Face
				BroadcastMessage ("hitFace");
				
				// Play Get Shoot Anime
				animation.Play("headshoot");
				
				// Play head shot and normal body hit
				AudioSource.PlayClipAtPoint(headShot,transform.position);
				AudioSource.PlayClipAtPoint(headHit,transform.position);
			}
			else 
			{
				// Transform Face
				BroadcastMessage ("hitFace");
				
				// Play Get Shoot Anime
				animation.Play("normalshoot");
				
				// Play normal body hit
				AudioSource.PlayClipAtPoint(bodyShot,transform.position);
				AudioSource.PlayClipAtPoint(bodyHit,transform.position);	
			}
		}
		// Play shoot anime for seconds, don't allow transforming anymore
		yield return new WaitForSeconds (1.0f);

		// Allow transform again
		BroadcastMessage ("MoveIdleHead");
		BroadcastMessage ("MoveIdleBody");
		BroadcastMessage ("notWudiHead");
		BroadcastMessage ("notWudiBody");

		// Back to normal face
		BroadcastMessage ("normalFace");

		// Stop the animation, play idle and run idle method
		StartCoroutine("Idle");
		yield return null;
	}

	/// <summary>
	/// The target is looked up by the "Player" tag only when none was assigned in the editor.
	/// </summary>
	public void Start () {
		// Set target reference
		if ((target == null)  && GameObject.FindWithTag("Player") )
		target = GameObject.FindWithTag("Player").transform;

		// Play idle animation
		animation.Play("idle");

		// Run Idle Method
		Idle ();
	}
	
	// Idle Method
	public void Idle () {
		// Stop the Attack
		StartCoroutine("Attack");
		StopCoroutine("Attack");
		
		// Play idle animation
		gaming = false;
		sleeping = false;
		
		BroadcastMessage ("MoveIdleHead");
		BroadcastMessage ("MoveIdleBody");
		animation.Play("idle");

		// Set Status
		stuMode.isPlay = false;
		stuPlaying = false;
		stuAttacking = false; 

		// Let character can move
		target.gameObject.SendMessage ("GamingDamage", false);
		target.gameObject.SendMessage ("SleepingDamage", false);
	}
	
	/*
	 * Attack Method
	 */ 
		
	public IEnumerator Attack () {
		// Throw chair 

		// Play animation, when animation is over, do "Idle"
		animation.Play("throw");

		// Stop for 0.1 second
		yield return new WaitForSeconds (0.1f);

		// The warning blink appears 0.1 s after the throw animation starts and about 2.6 s before
		// the object is thrown.
		Instantiate (tellBlink);
		// Set status
		stuAttacking = true; 

		// Stop for 1.5 second
		yield return new WaitForSeconds (1.5f);
		
		// Reset actack status
		stuAttacking = false; 
		
		// Stop for 1.1 second
		yield return new WaitForSeconds (1.1f);

		// Instantiate a chair
		BroadcastMessage ("Throw");

		// Play sound effect
		AudioSource.PlayClipAtPoint(attack,transform.position);

		// Wait a time
		yield return new WaitForSeconds (1.2f);

		StartCoroutine ("Idle");
		yield return null;
	}

	/*
	 *  Playing game 
	 */ 
	public IEnumerator PlayGame () {
		// Angry only triggers Idle first; the gaming state still runs afterwards.
		if (angry == true){
			// Back to normal Idle, get to position by using completed animated clip
			StartCoroutine("Idle");
		}

		gaming = true;

		// Set up status
		stuPlaying = true; 
		// Stop "Idle" 1.5S later, when char stops on the table
		yield return new WaitForSeconds (1.5f);
		
		stuPlaying = false; 
		
		// Play Idle to PlayGame Animation
		animation.Play("idletoplaygame");
		
		// Stop "Idle" and Play Playing Game Animation 
		// Stop for 0.8 second
		yield return new WaitForSeconds (0.8f);
		
		// Transforming offsets
		BroadcastMessage ("MoveGameHead");
		stuMode.isPlay = true;
		
		// Allow Player to move 
		target.gameObject.SendMessage("GamingDamage", true);
		
		// Play Animation PlayGame
		animation.Play("playgame");
		
		// Play for a while, then back to Idle
		yield return new WaitForSeconds (UnityEngine.Random.Range(10.0f, 20.0f));
		
		// GoTo Idle()
		StartCoroutine("Idle");
		yield return null;
	}
	
	/*
	 * Getting to sleep
	 */ 
	public IEnumerator GetSleep () {
		// sleepOnce lets the enemy fall asleep at most once per instance; later calls yield and do
		// nothing.
		if (sleepOnce == true) {
			// Set Sleep once
			sleepOnce = false;

			if (angry == true) {
				StartCoroutine("Idle");
			}

			sleeping = true; 
			
			// Set up status 
			stuPlaying = true; 
			
			// Stop coroutine while char stops on the table
			yield return new WaitForSeconds (1.5f);
			
			stuPlaying = false; 
			
			// Play Idle to Sleep Animation
			animation.Play("idletosleep");
			
			// Play for a while
			yield return new WaitForSeconds (1.1f);
			
			// Transforming offsets
			BroadcastMessage ("MoveSleepHead");
			BroadcastMessage ("MoveSleepBody");
			stuMode.isPlay = true;
			
			// Play Animation Sleep
			animation.Play("sleep");
			
			//  Play for a while, then back to Idle
			yield return new WaitForSeconds (UnityEngine.Random.Range(100000.0f, 400000.0f));
			
			// GoTo Idle()
			StartCoroutine("Idle");
		}
		yield return null;
	}

}
