/*
 * Runs one student's behaviour as named coroutines that hand control to each other. Idle rolls a
 * random number and, after a few seconds, starts Attack, PlayGame, GetSleep or itself again, and
 * each of those ends by restarting Idle. Outside callers change its state: allowToAttack sets
 * angry, SendDamage sets the damage of the next hit, ApplyAnime applies a hit and plays the
 * reaction, and SendStun freezes the student for a while. Most entry points halt the other named
 * coroutines and reset the shared flags before restarting Idle. The target is told through
 * GamingDamage and SleepingDamage messages whether the student is gaming or sleeping.
 */
using UnityEngine;	
using System.Collections;

[RequireComponent (typeof (CharacterController))]
public class normalstudent : MonoBehaviour
{
	/// <summary>
	/// Several coroutines send GamingDamage and SleepingDamage messages to this object, so it must
	/// be set, either in the inspector or by Start from the Player tag.
	/// </summary>
	public Transform target;
	/// <summary>
	/// ApplyAnime subtracts damage from this on each hit. With the defaults 40 and 20, the second
	/// hit brings it to 0, and the knockout branch then sets it back to 40.
	/// </summary>
	public float hitPoints = 40.0f;
	public float damage = 20.0f;
	public bool angry = false;
	public bool gaming = false;
	public bool sleeping = false;
	public GameObject tellBlink;
	private studentMode stuMode;
	public bool isStun = false;
	/// <summary>
	/// While this is true, Update clears angry, isStun and stuAttacking every frame, so the student
	/// cannot become or stay hostile.
	/// </summary>
	public bool die = true;
	public bool stuAttacking = false;
	public bool stuPlaying = false;
	public bool isAttacking = false;
	public bool gettingHit = false;
	public AudioClip attack;
	public AudioClip headShot;
	public AudioClip bodyShot;
	public AudioClip headHit;
	public AudioClip bodyHit;
	public AudioClip koHit;
	public AudioClip ko;
	public AudioClip cough;

	public void Awake () {
		// Looked up once from the children. Update, Idle, PlayGame and GetSleep write its isPlay
		// flag.
		stuMode= GetComponentInChildren<studentMode>();
	}
	
	public void isDie(bool dieOrNot){
		die=dieOrNot;
	}
	
	public void Update() {
		if(die){
			angry=false;
			isStun=false;
			stuAttacking=false;
		}
		if( angry ){
			// Becoming angry ends a game or a nap. Starting and then stopping a coroutine by name
			// halts every running coroutine of that name, and Idle then takes over, where the
			// angry roll can lead to Attack.
			if(gaming||sleeping){
				gaming=false;
				sleeping=false;
				stuPlaying=false;
				stuMode.isPlay=false;
				StartCoroutine("PlayGame");
				StopCoroutine("PlayGame");
				StartCoroutine("GetSleep");
				StopCoroutine("GetSleep");
				StartCoroutine("Idle");
			}
		}	
	}
	
	public IEnumerator SendStun(float stun) {
		// Halts all four behaviour branches and any callAttack in progress before the stun begins.
		StartCoroutine("Idle");
		StartCoroutine("Attack");
		StartCoroutine("PlayGame");
		StartCoroutine("GetSleep");
		StopCoroutine("Idle");
		StopCoroutine("Attack");
		StopCoroutine("PlayGame");
		StopCoroutine("GetSleep");
		StartCoroutine("callAttack");
		StopCoroutine("callAttack");
		isStun=true;
		gaming=false;
		sleeping=false;
		stuPlaying=false;
		animation.Play("cough");
		StartCoroutine(WaitAndCough());
		BroadcastMessage("hitFace");
		// The student stays stunned for stun seconds and then returns to Idle.
		yield return new WaitForSeconds(stun);
		isStun=false;
		BroadcastMessage("normalFace");
		StartCoroutine("Idle");

	}

	public IEnumerator WaitAndCough() {
		// The int overload excludes 10, so only 6 to 9 pass. That gives a 40 percent chance of a
		// cough after a delay of up to half a second.
		if (Random.Range(0,10)>5){
			yield return new WaitForSeconds (Random.Range(0.0f,0.5f));
			AudioSource.PlayClipAtPoint(cough, transform.position);
		}	
	}
	
	public void SendDamage(float sd) {
		damage = sd;		
	}
	public void allowToAttack(bool canAttack) {
		angry=canAttack;
	}
	
	public IEnumerator ApplyAnime(float anime) {
		//push out current animation
		bool gamingState=gaming;
		bool sleepingState=sleeping;
		StartCoroutine("Idle");
		StartCoroutine("Attack");
		StartCoroutine("PlayGame");
		StartCoroutine("GetSleep");
		StopCoroutine("Idle");
		StopCoroutine("Attack");
		StopCoroutine("PlayGame");
		StopCoroutine("GetSleep");
		StartCoroutine("callAttack");
		StopCoroutine("callAttack");
		gaming=false;
		sleeping=false;
		stuAttacking=false;
		stuPlaying=false;
		isAttacking=false;
		gettingHit=true;
		isStun=false;
		
		hitPoints=hitPoints-damage;
		// Knockout: head and body are hidden and protected by broadcasts, and the target is told
		// gaming and sleeping have stopped. After 1 s the mode changes and hitPoints refills to
		// 40, and normal state returns 3 s later.
		if(hitPoints<=0){//student dead
			gettingHit=true;
			angry = false;
			BroadcastMessage("hideHead");
			BroadcastMessage("hideBody");
			BroadcastMessage("wudiHead");
			BroadcastMessage("wudiBody");
			BroadcastMessage("hitFace");
			animation.Play("deadshoot");
			target.gameObject.SendMessage("GamingDamage",false);
			target.gameObject.SendMessage("SleepingDamage",false);
			AudioSource.PlayClipAtPoint(koHit, transform.position);
			AudioSource.PlayClipAtPoint(ko, transform.position);
			yield return new WaitForSeconds(1.0f);
			BroadcastMessage("scareFace");
			BroadcastMessage("changeMode");
			animation.Play("beinggood");
			hitPoints=40;
			yield return new WaitForSeconds(3);
			animation.Play("goodtoidle");
			animation.Play("idle");
			gettingHit=false;
			BroadcastMessage("MoveIdleHead");
			BroadcastMessage("MoveIdleBody");
			BroadcastMessage("notWudiHead");
			BroadcastMessage("notWudiBody");
			BroadcastMessage("normalFace");
			yield return new WaitForSeconds(10);
		}
		else{//student not dead
			// anime 0 or 1 during a saved game or nap plays the matching interrupted reaction.
			// Otherwise anime 0 is a head hit and any other value is a body hit. For example,
			// anime 1 while sleeping plays sleepshoot.
			if((anime==0||anime==1)&&gamingState==true){
				BroadcastMessage("hitFace");
				target.gameObject.SendMessage("GamingDamage",false);				
				animation.Stop("playgame");
				AudioSource.PlayClipAtPoint(bodyHit, transform.position);	
				AudioSource.PlayClipAtPoint(bodyShot, transform.position);					
				animation.Play("playgameshoot");
			}
			else if((anime==0||anime==1)&&sleepingState==true){
				BroadcastMessage("hitFace");
				target.gameObject.SendMessage("SleepingDamage",false);			
				animation.Stop("sleep");	
				animation.Play("sleepshoot");
				AudioSource.PlayClipAtPoint(headHit, transform.position);					
				AudioSource.PlayClipAtPoint(bodyShot, transform.position);					
			}
			else if(anime==0){//head shoot!!!
				BroadcastMessage("hitFace");
				animation.Play("headshoot");
				AudioSource.PlayClipAtPoint(headShot, transform.position);					
				AudioSource.PlayClipAtPoint(headHit, transform.position);					
			}
			else{//normal shoot
				BroadcastMessage("hitFace");
				animation.Play("normalshoot");
				AudioSource.PlayClipAtPoint(bodyShot, transform.position);					
				AudioSource.PlayClipAtPoint(bodyHit, transform.position);					
			}
		}
		// Both branches end here: after one more second the hit state clears and Idle restarts.
		yield return new WaitForSeconds(1);
		gettingHit=false;
		BroadcastMessage("MoveIdleHead");
		BroadcastMessage("MoveIdleBody");
		BroadcastMessage("notWudiHead");
		BroadcastMessage("notWudiBody");
		BroadcastMessage("normalFace");
		StartCoroutine("Idle");
	}

	public void Start () {
		if (target == null && GameObject.FindWithTag("Player"))
			target = GameObject.FindWithTag("Player").transform;
		animation.Play ("idle");
		StartCoroutine("Idle");
	}
	
	public IEnumerator Idle(){
		StartCoroutine("Attack");
		StopCoroutine("Attack");
		StartCoroutine("PlayGame");
		StopCoroutine("PlayGame");
		StartCoroutine("GetSleep");
		StopCoroutine("GetSleep");
		gettingHit=false;
		gaming=false;
		sleeping=false;
		isStun=false;
		BroadcastMessage("MoveIdleHead");
		BroadcastMessage("MoveIdleBody");
		animation.Play("idle");
		stuMode.isPlay=false;
		stuPlaying=false;
		stuAttacking=false;
		isAttacking=false;
		target.gameObject.SendMessage("GamingDamage",false);
		target.gameObject.SendMessage("SleepingDamage",false);
		// scenario lies in [0,10). When angry, a value above 7.5 (25 percent) leads to Attack and
		// anything else repeats Idle. When calm, above 9 (about 10 percent) starts a game, 8 to 9
		// starts a nap, and the rest repeats Idle. For example, 8.5 goes to GetSleep. Each choice
		// waits 3 to 4 seconds first.
		float scenario=Random.Range(0f,10f);
		if(angry){
			if(scenario>7.5f) {//attack
				yield return new WaitForSeconds(Random.Range(3f,4f));			
				StartCoroutine("Attack");
			}
			else {
				yield return new WaitForSeconds(Random.Range(3f,4f));			
				StartCoroutine("Idle");
			}
		}
		else{
			if(scenario>9){
				yield return new WaitForSeconds(Random.Range(3f,4f));			
				StartCoroutine("PlayGame");
			}
			else if(scenario>8){
				yield return new WaitForSeconds(Random.Range(3f,4f));			
				StartCoroutine("GetSleep");
			}
			else  {
				yield return new WaitForSeconds(Random.Range(3f,4f));			
				StartCoroutine("Idle");
			}
		}
				
	}
	
	public IEnumerator Attack() {
		animation.Play("throw");
		yield return new WaitForSeconds (0.1f);
		isAttacking=true;
		// angry is checked again before each stage, so allowToAttack(false) during the 1.5 s
		// warning or the 1.1 s wind-up cancels the throw. Either way, Idle restarts at the end.
		if(angry){
			GameObject.Instantiate(tellBlink);
			stuAttacking=true;
			yield return new WaitForSeconds (1.5f);
			stuAttacking=false;
			if(angry){
				yield return new WaitForSeconds (1.1f);
				if(angry){
					BroadcastMessage("Throw");
					AudioSource.PlayClipAtPoint(attack, transform.position);					
					yield return new WaitForSeconds (1.2f);
				}
			}
		}
		isAttacking=false;
		StartCoroutine("Idle");
	}
	
	/// <summary>
	/// Runs the same sequence as Attack under a separate coroutine name, first halting Idle.
	/// Stopping Attack by name therefore does not end this one.
	/// </summary>
	public IEnumerator callAttack() {
		StartCoroutine("Idle");
		StopCoroutine("Idle");
		animation.Play("throw");
		yield return new WaitForSeconds (0.1f);
		Debug.Log("roger that!");
		isAttacking=true;
		if(angry){
			GameObject.Instantiate(tellBlink);
			stuAttacking=true;
			yield return new WaitForSeconds (1.5f);
			stuAttacking=false;
			if(angry){
				yield return new WaitForSeconds (1.1f);
				if(angry){
					BroadcastMessage("Throw");
					AudioSource.PlayClipAtPoint(attack, transform.position);
					yield return new WaitForSeconds (1.2f);
				}
			}
		}
		
		isAttacking=false;
		StartCoroutine("Idle");
	}
	
	public IEnumerator PlayGame() {
		yield return new WaitForSeconds (0.1f);
		// stuPlaying stays true only for the 1.4 s before the transition animation starts.
		gaming=true;
		stuPlaying=true;
		yield return new WaitForSeconds (1.4f);
		stuPlaying=false;
		animation.Play("idletoplaygame");
		yield return new WaitForSeconds (0.8f);
		BroadcastMessage("MoveGameHead");
		stuMode.isPlay=true;
		// From here the target is told a game is in progress until Idle sends false, 10 to 20
		// seconds later or sooner if the game is interrupted.
		target.gameObject.SendMessage("GamingDamage",true);
		animation.Play("playgame");
		yield return new WaitForSeconds (Random.Range(10f,20f));
		StartCoroutine("Idle");
	}
	
	public IEnumerator GetSleep() {
		yield return new WaitForSeconds (0.1f);
		sleeping=true;
		stuPlaying=true;
		yield return new WaitForSeconds (1.4f);
		stuPlaying=false;
		animation.Play("idletosleep");
		yield return new WaitForSeconds (1.1f);
		BroadcastMessage("MoveSleepHead");
		BroadcastMessage("MoveSleepBody");
		stuMode.isPlay=true;
		target.gameObject.SendMessage("SleepingDamage",true);
		animation.Play("sleep");
		// Naps last 20 to 40 seconds, twice as long as games.
		yield return new WaitForSeconds (Random.Range(20f,40f));
		StartCoroutine("Idle");
	}
}
