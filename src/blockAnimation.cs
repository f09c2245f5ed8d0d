/*
 * When Fire runs after the reload interval, the collider centre moves up for 0.2 s while the block
 * animation and sound play. Both branches end by sending SelectWeapon upwards with changeWeapon's
 * recorded weapon. This undoes the switch to child 2 that a right click makes.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class blockAnimation : MonoBehaviour {
	
	public float reloadTime = 1.0f;
	private float lastShot = -10.0f;
	public float blockSpeedScale = 10.0f;
	private static changeWeapon weaponNo;
	public AudioClip block;
	public bool successBlock = false;
	
	public void Awake(){
		weaponNo = (changeWeapon)FindObjectOfType(typeof(changeWeapon));
	}
	
	public void handBlockSuccess (bool isBlock) {
	    successBlock = isBlock;
	}
	
	public IEnumerator Fire () {
		if (Time.time > reloadTime + lastShot) {
		    // The centre is set by reflection, so any collider with a centre property works; y
		    // 0.47 raises it, and the later write returns y to 0.
		    collider.GetType().GetProperty("center").SetValue(collider, new Vector3(0,0.47f,0.07f), null);
			animation["block"].normalizedSpeed = blockSpeedScale;
			animation.Play("block");
			AudioSource.PlayClipAtPoint(block, transform.position);
			lastShot = Time.time;
			yield return new WaitForSeconds(0.2f);
			collider.GetType().GetProperty("center").SetValue(collider, new Vector3(0,0.0f,0.07f), null);
			SendMessageUpwards("SelectWeapon", weaponNo.selectedWeapon);
		} else {
			// Still reloading: no block, so the next frame restores the weapon the right click
			// switched away from.
			yield return null;
			SendMessageUpwards("SelectWeapon", weaponNo.selectedWeapon);
		}
	}
}
