/*
 * Moves the collider centre by reflection between two points mirrored in y: wudiBody uses positive
 * y, notWudiBody negates it.
 */
using UnityEngine;

[System.Serializable]
public class wudiBodyMain : MonoBehaviour {
	public void wudiBody () {
		collider.GetType().GetProperty("center").SetValue(collider, new Vector3(-1*0.01076241f, 0.1435515f, 0.03359042f), null);
	}
	
	public void notWudiBody () {
		collider.GetType().GetProperty("center").SetValue(collider, new Vector3(-1*0.01076241f, 0.1435515f * -1, 0.03359042f), null);
	}
}
