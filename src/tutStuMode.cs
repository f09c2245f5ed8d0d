using UnityEngine;

// The tutorial's studentMode, on a student's mood child: its face icon (playing or sleeping,
// angry, or calm) and the countdown to anger that the teacher's and the skull's readouts show.
// The tutorial itself makes fatboy angry and calm again.
[System.Serializable]
public class tutStuMode : MonoBehaviour {

	public Texture2D smile;
	public Texture2D play;
	public Texture2D angry;
	public float timeToBeAngry = 25.0f;
	public float calmSince = 0;
	public bool isAngry = false;
	public bool angryFace = false;
	public bool isPlay = false;
	public bool isStart = false;

	// Starts the countdown again from now, calm.
	public void initialMode () {
		isAngry = false;
		isStart = true;
		calmSince = Time.time;
	}

	// A knocked-out student calms down; the countdown stops.
	public void changeMode () {
		isAngry = false;
		angryFace = false;
		isStart = false;
	}

	public void Update () {
		if (isPlay) {
			renderer.material.mainTexture = play;
		} else {
			renderer.material.mainTexture = angryFace ? angry : smile;
		}
	}
}
