/*
 * Sets the collider centre by reflection to one of two points that differ only in y's sign:
 * positive for wudiHead, negative for notWudiHead.
 */
using UnityEngine;

[System.Serializable]
public class wudiHeadNormal : MonoBehaviour {
	public void wudiHead () {
		collider.GetType().GetProperty("center").SetValue(collider, new Vector3(0.2586563f, 0.2557866f, -1*0.02065335f), null);
	}
	
	public void notWudiHead () {
		collider.GetType().GetProperty("center").SetValue(collider, new Vector3(0.2586563f, 0.2557866f * -1, -1*0.02065335f), null);
	}
}
