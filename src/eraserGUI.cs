using UnityEngine;

// Sits below the eraser grenade weapon; changeWeapon turns its drawing off when that weapon is
// chosen.
[System.Serializable]
public class eraserGUI : MonoBehaviour {
	public bool canDraw = false;
}
