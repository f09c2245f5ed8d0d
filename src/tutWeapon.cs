/*
 * Every frame, forces the first two changeWeapon slots to the values 1 and 4.
 */
using UnityEngine;

[System.Serializable]
public class tutWeapon : MonoBehaviour {
	public void Update () {
            ((changeWeapon)GetComponent(typeof(changeWeapon))).weaponList[0] = 1;
            ((changeWeapon)GetComponent(typeof(changeWeapon))).weaponList[1] = 4;
		}
}
