using UnityEngine;

// The effect LevelMngr spawns when a formula is completed; it removes itself after a short while.
[System.Serializable]
public class equationClear : MonoBehaviour {
	public float timeOut = 1.0f;

	public void Start () {
		Destroy(gameObject, timeOut);
	}
}
