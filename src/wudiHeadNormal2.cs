/*
 * Moves the collider centre by reflection between two points mirrored in y: wudiHead uses positive
 * y and notWudiHead uses negative y.
 */
using UnityEngine;

[System.Serializable]
public class wudiHeadNormal2 : MonoBehaviour {
	public void wudiHead () {
		collider.GetType().GetProperty("center").SetValue(collider, new Vector3(0.2586563f, 0.2657866f, 0.008f), null);
	}
	
	public void notWudiHead () {
		collider.GetType().GetProperty("center").SetValue(collider, new Vector3(0.2586563f, 0.2657866f * -1, 0.008f), null);
	}
}
