using UnityEngine;
using Boo.Lang.Runtime;

// On in the blackboard view: when the fire bar is full and the teacher is not on fire, A, S, D
// or F sets the teacher on fire and starts point bonus, waterfall, pneuma recovery or passion.
// It serves the stage's LevelMngr and teacher, and, as tutBonusGUI, the tutorial's tutLvlMngr and
// tutTeacher.
[System.Serializable]
public class bonusGUI : MonoBehaviour {
	private MonoBehaviour lvlMngr;
	private MonoBehaviour teachStatus;

	public void Awake () {
		lvlMngr = (MonoBehaviour)(FindObjectOfType(typeof(LevelMngr)) ?? FindObjectOfType(typeof(tutLvlMngr)));
		teachStatus = (MonoBehaviour)(GetComponent(typeof(teacher)) ?? GetComponent(typeof(tutTeacher)));
	}

	public void Update () {
		if ((bool)RuntimeServices.GetProperty(teachStatus, "onFire")
			|| (int)RuntimeServices.GetProperty(lvlMngr, "bonusBar") < (int)RuntimeServices.GetProperty(lvlMngr, "maxBonus"))
			return;
		string reward = Input.GetKeyDown(KeyCode.A) ? "ActivatePointBonus" : Input.GetKeyDown(KeyCode.S) ? "ActiveWaterfall"
			: Input.GetKeyDown(KeyCode.D) ? "ActivatePneumaRecovery" : Input.GetKeyDown(KeyCode.F) ? "ActivatePassion" : null;
		if (reward != null) {
			RuntimeServices.SetProperty(teachStatus, "onFire", true);
			lvlMngr.StartCoroutine(reward);
		}
	}
}
