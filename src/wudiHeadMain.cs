/*
 * Sets the collider centre by reflection: wudiHead puts y at its positive value and notWudiHead at
 * the same value negated.
 */
using UnityEngine;

[System.Serializable]
public class wudiHeadMain : MonoBehaviour {
	public void wudiHead () {
		collider.GetType().GetProperty("center").SetValue(collider, new Vector3(0.0002454631f, 0.2668192f, 0.1061236f), null);
	}
	
	public void notWudiHead () {
		collider.GetType().GetProperty("center").SetValue(collider, new Vector3(0.0002454631f, 0.2668192f * -1, 0.1061236f), null);
	}
}
