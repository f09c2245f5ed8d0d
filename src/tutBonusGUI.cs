using UnityEngine;

// The tutorial's bonusGUI, on tutTeacher: at step 8 the player triggers one reward with A, S, D
// or F.
[System.Serializable]
public class tutBonusGUI : bonusGUI {
}
