using UnityEngine;

// The tutorial's bonusGUI, on in the blackboard view: when the fire bar is full and the teacher
// is not on fire, A, S, D or F sets the teacher on fire and starts point bonus, waterfall, pneuma
// recovery or passion.
[System.Serializable]
public class tutBonusGUI : MonoBehaviour {
	private static tutLvlMngr lvlMngr;
	private static tutTeacher teachStatus;

	public void Awake () {
		lvlMngr = (tutLvlMngr)FindObjectOfType(typeof(tutLvlMngr));
		teachStatus = (tutTeacher)GetComponent(typeof(tutTeacher));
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
