using UnityEngine;

// On "LockCursor" beside its GUIText, on in the tutorial's classroom view: keeps the cursor
// locked while enabled.
[System.Serializable]
public class lockCursor : MonoBehaviour {
	public void Update () {
		Screen.lockCursor = true;
	}
}
