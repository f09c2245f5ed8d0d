/*
 * Drives a student's face texture and mood. initialMode starts calm and, after timeToBeAngry
 * seconds, turns angry if the root is the stage boss or a roll exceeded 0.8, sending isDie and
 * allowToAttack upwards. changeMode first sends isDie true and sets newRound, then repeats the
 * check after timeToResurrect. Update shows the texture every frame and restarts modes when the
 * teacher reports anyAngry or newRound is set.
 */
using UnityEngine;
using System.Collections;

[System.Serializable] public class studentMode : MonoBehaviour {

    public Texture2D smile;
    public Texture2D play;
    public Texture2D angry;
    private Texture2D angryOrSmile;
    public float timeToBeAngry = 25.0f;
    public float timeToResurrect = 30.0f;
    public float calmSince = 0;
    public bool isAngry = false;
    public bool isPlay = false;
    public bool allDie = false;
    public bool newRound = false;
    public string boss = string.Empty;
	// Use this for initialization
	public void Awake () {
		angryOrSmile = smile;
		renderer.material.mainTexture = angryOrSmile;
		// stageChosen 3, 4 and 5 each name a boss root object that always turns angry; other
		// stages leave boss empty.
		if (((StatusScript)GameObject.Find("Status(Clone)").GetComponent(typeof(StatusScript))).stageChosen == 3) {
		    boss = "fatboy";
		}
		if (((StatusScript)GameObject.Find("Status(Clone)").GetComponent(typeof(StatusScript))).stageChosen == 4) {
		    boss = "girl";
		}
		if (((StatusScript)GameObject.Find("Status(Clone)").GetComponent(typeof(StatusScript))).stageChosen == 5) {
		    boss = "littleboy";
		}

		StartCoroutine (initialMode());
	}
	
	public IEnumerator initialMode () {
	    yield return new WaitForSeconds (0.1f);
		//initial mode
		angryOrSmile = smile;
		isAngry = false;
		SendMessageUpwards("allowToAttack", false);
		// The roll is drawn before the wait and checked after it; about one draw in five exceeds
		// 0.8.
		float roll = Random.Range(0.0f ,1.0f);
		calmSince = Time.time;
		yield return new WaitForSeconds (timeToBeAngry-0.1f);
		
		if (transform.root.name == boss || roll > 0.8f) {
			angryOrSmile = angry;
			isAngry = true;
			SendMessageUpwards("isDie", false);
			SendMessageUpwards("allowToAttack", true);
		}
	}
	
	public IEnumerator changeMode () {
        yield return new WaitForSeconds (0.1f);
		angryOrSmile = smile;
		isAngry = false;
		SendMessageUpwards("allowToAttack", false);
		SendMessageUpwards("isDie", true);
		float roll = Random.Range(0.0f ,1.0f);
		newRound = true;
		yield return new WaitForSeconds (timeToResurrect-0.1f);
		
		if (transform.root.name == boss || roll > 0.8f) {
			angryOrSmile = angry;
			isAngry = true;
			SendMessageUpwards("isDie", false);
			SendMessageUpwards("allowToAttack", true);
		}
	}

	public void Update () {
	    playOrSleep();
	    
	    if (((teacher)GameObject.Find("teacher").GetComponent(typeof(teacher))).anyAngry) {
	        
	        // A run started by name halts at its first 0.1 s wait, so it changes nothing.
	        // StopCoroutine by name stops only name-started runs, so runs started from Awake or
	        // below keep going.
	        StartCoroutine ("initialMode");
	        StopCoroutine ("initialMode");
	    } else if (newRound) {
	        // Clearing newRound first makes this branch fire once per flag; a fresh initialMode
	        // then starts the calm-then-maybe-angry cycle.
	        newRound = false;
	        StartCoroutine ("changeMode");
	        StopCoroutine ("changeMode");
	        StartCoroutine (initialMode());
	    }
	}
	
	public void playOrSleep () {
	    // isPlay overrides the mood; otherwise the smile or angry texture chosen by the mode
	    // coroutines is shown.
	    if (isPlay) {
	        renderer.material.mainTexture = play;
	    } else {
	            renderer.material.mainTexture = angryOrSmile;
	    }
	}
}
