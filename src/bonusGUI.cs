using UnityEngine;

// On in the blackboard view: when the fire bar is full and the teacher is not on fire, A, S, D
// or F sets the teacher on fire and starts point bonus, waterfall, pneuma recovery or passion.
[System.Serializable]
public class bonusGUI : MonoBehaviour {
	private static LevelMngr lvlMngr;
	private static teacher teachStatus;

	public void Awake () {
		lvlMngr = (LevelMngr)FindObjectOfType(typeof(LevelMngr));
		teachStatus = (teacher)GetComponent(typeof(teacher));
	}

	public void Update () {
		if (teachStatus.onFire || lvlMngr.bonusBar < lvlMngr.maxBonus)
			return;
		if (Input.GetKeyDown(KeyCode.A)) {
			teachStatus.onFire = true;
			lvlMngr.StartCoroutine(lvlMngr.ActivatePointBonus());
		} else if (Input.GetKeyDown(KeyCode.S)) {
			teachStatus.onFire = true;
			lvlMngr.StartCoroutine(lvlMngr.ActiveWaterfall());
		} else if (Input.GetKeyDown(KeyCode.D)) {
			teachStatus.onFire = true;
			lvlMngr.StartCoroutine(lvlMngr.ActivatePneumaRecovery());
		} else if (Input.GetKeyDown(KeyCode.F)) {
			teachStatus.onFire = true;
			lvlMngr.StartCoroutine(lvlMngr.ActivatePassion());
		}
	}
}
