/*
 * Runs an enemy's behaviour loop: the Idle coroutine keeps restarting itself and, while angry,
 * randomly starts one of three throw attacks, each of which restarts Idle when it finishes. Hits
 * arrive through ApplyAnime, which subtracts the damage last set by SendDamage. Depending on the
 * remaining hit points it plays a head or body reaction, or a knockout sequence. SendStun pauses
 * the loop for a given number of seconds. Visual and throw effects are triggered on child
 * components through BroadcastMessage.
 */
using UnityEngine;
using System.Collections;
[RequireComponent (typeof(CharacterController))]
[System.Serializable()]
public class littleboy : MonoBehaviour {
	public Transform target;
	public float hitPoints = 100f;
	public float damage = 20f;
	public bool angry;
	public GameObject tellBlink;
	public bool stuAttacking;
	public bool isStun;
	/// <summary>
	/// Starts true, so Update keeps clearing the combat flags until isDie(false) is called.
	/// </summary>
	public bool die = true;
	bool isAttacking;
	bool dying;
	public AudioClip attack;
	public AudioClip headShot;
	public AudioClip bodyShot;
	public AudioClip headHit;
	public AudioClip bodyHit;
	public AudioClip koHit;
	public AudioClip ko;
	public AudioClip cough;
	GameObject teacherLink;
	GameObject blackboard;
	public void Awake(){
		teacherLink = GameObject.Find("teacher");
		blackboard = GameObject.Find("blackboard");
	}
	public void allowToAttack(bool canAttack){
		angry = canAttack;
	}
	public void isDie(bool dieOrNot){
		die = dieOrNot; 
	}
	/// <summary>
	/// Runs every frame, so while die is true any flag set by a running coroutine is cleared again
	/// by the next frame.
	/// </summary>
	public void Update(){
		if (die){
			angry = false;
			isStun = false;
			stuAttacking = false;
			isAttacking = false;
		}
	}
	/// <summary>
	/// Starting and then stopping each named coroutine halts any running instance of it, so no
	/// attack continues during the stun.
	/// </summary>
	public IEnumerator SendStun(float stun){
		stuAttacking = false;
		isAttacking = false;
		isStun = true;
		StartCoroutine("Idle");
		StartCoroutine("Attack");
		StartCoroutine("superAttack");
		StartCoroutine("snakeAttack");
		StopCoroutine("Idle");
		StopCoroutine("Attack");	
		StopCoroutine("superAttack");
		StopCoroutine("snakeAttack");
		BroadcastMessage("hitFace");
		animation.Play("cough");
		audio.PlayOneShot(cough);
		BroadcastMessage("hitFace");
		// isStun stays true only for the stun duration, after which the normal loop resumes from
		// Idle.
		yield return new WaitForSeconds(stun);
		isStun = false;
		BroadcastMessage("normalFace");
		StartCoroutine("Idle");
	}
	public void SendDamage(float sd){
		damage = sd;
	}
	public IEnumerator ApplyAnime(float anime){
		StartCoroutine("Idle");
		StartCoroutine("Attack");
		StartCoroutine("superAttack");
		StartCoroutine("snakeAttack");
		StopCoroutine("Idle");
		StopCoroutine("Attack");	
		StopCoroutine("superAttack");
		StopCoroutine("snakeAttack");
		hitPoints -= damage;
		stuAttacking = false;
		isAttacking = false;
		dying = false;
		// With the defaults of 100 hit points and 20 damage, the fifth hit reaches 0 and takes
		// this branch.
		if (hitPoints <= 0){
			dying = true;
			angry = false;
			BroadcastMessage("hideHead");
			BroadcastMessage("hideBody");
			BroadcastMessage("wudiHead");
			BroadcastMessage("wudiBody");
			BroadcastMessage("hitFace");
			animation.Play("deadshoot");
			AudioSource.PlayClipAtPoint(koHit , transform.position);
			AudioSource.PlayClipAtPoint(ko, transform.position);
			// The knockout waits 1, 5 and 10 seconds, then falls through to the shared one-second
			// wait below, so Idle restarts about 17 seconds after the hit.
			yield return new WaitForSeconds(1);
			BroadcastMessage("scareFace");
			
			BroadcastMessage("changeMode");
			animation.Play("beinggood");
			
			// Hit points return to a fixed 100, whatever value the field was given in the
			// inspector.
			hitPoints = 100;
			yield return new WaitForSeconds(5);
			animation.Play("goodtoidle");
			animation.Play("idle");
			BroadcastMessage("MoveIdleHead");
			BroadcastMessage("MoveIdleBody");
			BroadcastMessage("notWudiHead");
			BroadcastMessage("notWudiBody");
			BroadcastMessage("normalFace");
			yield return new WaitForSeconds(10);
			dying = false; 
			
		}
		else{
		// A value of exactly 0 selects the head reaction; any other value selects the body
		// reaction.
		if (anime == 0f){
			BroadcastMessage("hitFace");
			animation.Play("headshoot");
			AudioSource.PlayClipAtPoint(headShot , transform.position);
			AudioSource.PlayClipAtPoint(headHit , transform.position);
		}
		else {
			BroadcastMessage("hitFace");
			animation.Play("normalshoot");
			AudioSource.PlayClipAtPoint(bodyShot , transform.position);
			AudioSource.PlayClipAtPoint(bodyHit, transform.position);
			
			}
		}
		yield return new WaitForSeconds(1);
		BroadcastMessage("MoveIdleHead");
		BroadcastMessage("MoveIdleBody");
		BroadcastMessage("notWudiHead");
		BroadcastMessage("notWudiBody");
		BroadcastMessage("normalFace");
		StartCoroutine("Idle");
	}
	public void Start () {
		// A target that was already assigned is kept; the Player tag is used only when none is
		// set.
		if (target == null && GameObject.FindWithTag("Player")){
			target = GameObject.FindWithTag("Player").transform;
		}
		animation.Play("idle");
		StartCoroutine("Idle");
	}
	/// <summary>
	/// Idle is not stopped here, since that would also stop this running instance.
	/// </summary>
	public IEnumerator Idle(){
		StartCoroutine("Attack");
		StartCoroutine("superAttack");
		StartCoroutine("snakeAttack");
		StopCoroutine("Attack");
		StopCoroutine("superAttack");
		StopCoroutine("snakeAttack");
		animation.Play("idle");
		stuAttacking = false;
		isAttacking = false;
		// idleType is in [0,10). Above 8 gives snakeAttack (about 20%), 7 to 8 gives superAttack
		// (about 10%), 5 to 7 gives Attack (about 20%), and the rest loops back to Idle. Every
		// choice first waits 2.5 to 3 seconds.
		float idleType = Random.Range(0.0f , 10.0f);
		if (this.angry){
			if (idleType > 8.0f){
				yield return new WaitForSeconds(Random.Range(2.5f , 3.0f));
				StartCoroutine("snakeAttack");
			}
			else if (idleType > 7.0f){
				yield return new WaitForSeconds(Random.Range(2.5f , 3.0f));
				StartCoroutine("superAttack");
			}
			else if (idleType > 5.0f){
				yield return new WaitForSeconds(Random.Range(2.5f , 3.0f));
				StartCoroutine("Attack");
			}
			else{
				yield return new WaitForSeconds(Random.Range(2.5f , 3.0f));
				StartCoroutine("Idle");
			}
		}
		else {
			yield return new WaitForSeconds(Random.Range(2.5f , 3.0f));
				StartCoroutine("Idle");
		}
	}
	public IEnumerator Attack () {
		animation.Play("throw");
		yield return new WaitForSeconds(0.1f);
		isAttacking = true;
		// If the enemy is not angry after the 0.1-second windup, no tell is shown and control
		// returns straight to Idle.
		if (angry){
			Instantiate(tellBlink);
			stuAttacking = true;
		yield return new WaitForSeconds(1.2f);
		}
		else{
			isAttacking = false;
		StartCoroutine("Idle");
		yield break;
		}
		stuAttacking = false;
		// angry is checked again, so calming the enemy during the 1.2-second tell window cancels
		// the throw.
		if (angry){
			BroadcastMessage("Throw");
			AudioSource.PlayClipAtPoint(attack, transform.position);
			yield return new WaitForSeconds(0.5f);
		}
		isAttacking = false;
		StartCoroutine("Idle");
	
	}
	public IEnumerator superAttack(){
		animation.Play("throw");
		yield return new WaitForSeconds(0.1f);
		print ("superAttack");
		isAttacking = true;
		if (angry){
			Instantiate(tellBlink);
			stuAttacking = true;
		yield return new WaitForSeconds(1.2f);
		}
		else{
			isAttacking = false;
		StartCoroutine("Idle");
		yield break;
		}
		
		stuAttacking = false;
		if (angry){
			BroadcastMessage("Throw");
			// Differs from Attack only in also broadcasting DoubleThrow alongside Throw.
			BroadcastMessage("DoubleThrow");
			AudioSource.PlayClipAtPoint(attack, transform.position);
			yield return new WaitForSeconds(0.5f);
		}
		isAttacking = false;
		StartCoroutine("Idle");
		
	}
	public IEnumerator snakeAttack(){
		animation.Play("throw");
		yield return new WaitForSeconds(0.1f);
		print ("snakeAttack");
		isAttacking = true;
		if (angry){
			Instantiate(tellBlink);
			stuAttacking = true;
		yield return new WaitForSeconds(1.2f);
		}
		else{
			isAttacking = false;
		StartCoroutine("Idle");
		yield break;
		}
		stuAttacking = false;
		if (angry){
			// Same timing as Attack, but broadcasts throwSnake in place of Throw.
			BroadcastMessage("throwSnake");
			AudioSource.PlayClipAtPoint(attack, transform.position);
			yield return new WaitForSeconds(0.5f);
		}
		isAttacking = false;
		StartCoroutine("Idle");
		
	}
	public void Main () {}
}
