/*
 * Moves the collider centre by reflection between two points that differ only in the sign of y:
 * positive for wudiBody, negative for notWudiBody.
 */
using UnityEngine;

[System.Serializable]
public class wudiBodyNormal : MonoBehaviour {
	public void wudiBody () {
		collider.GetType().GetProperty("center").SetValue(collider, new Vector3(0.2634018f, 0.156062f, 0.0177478f), null);
	}
	
	public void notWudiBody () {
		collider.GetType().GetProperty("center").SetValue(collider, new Vector3(0.2634018f, 0.156062f * -1, 0.0177478f), null);
	}
}
