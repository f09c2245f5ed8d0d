/*
 * Routes input to weapons held as child objects. A left click broadcasts Fire to the active
 * children, and a right click activates child 2 before broadcasting Fire. Keys A, S, D and F
 * switch to the slots in weaponList. Both clicks start blockReload, which sets blockSleep for 0.3
 * s so further clicks are ignored meanwhile.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class changeWeapon : MonoBehaviour {

	public bool blockSkillEnable = false;

	// Index number of the currect weapon
	public int selectedWeapon = 0;
	public int[] weaponList;
	public AudioClip changeWeopon;
	public bool noShoot = false;
	public bool noSwitch = false;
	public bool noBlock = false;
	public bool blockSleep = false;

	public void Awake () {
		weaponList = new int[4];
		StartCoroutine(initWeapon());
	}

	// Display the selected weapon
	public IEnumerator initWeapon () {
		// Every slot starts at -1, so S, D and F do nothing until a slot is filled. After the
		// short wait, SelectWeapon(-1) turns off all children unless weaponList[0] was set in the
		// meantime.
		for (var i = 0; i < 4; i++) weaponList[i] = -1;
		yield return new WaitForSeconds (0.005f);
		SelectWeapon(weaponList[0]);
	}
	
	public void Update () {
	    if (Input.GetMouseButtonDown(0) && !noShoot && !blockSleep) {
	        BroadcastMessage("Fire");
	        StartCoroutine(blockReload());
	    }
	    if (Input.GetMouseButtonDown(1) && !noBlock && !blockSleep) {
	        // Child 2 is shown for the block; SelectWeapon leaves selectedWeapon unchanged for
	        // index 2, so the previous weapon can be restored.
	        SelectWeapon(2);
	        BroadcastMessage("Fire");
	        StartCoroutine(blockReload());
	    }
	    if (Input.GetKeyDown(KeyCode.A) && selectedWeapon != weaponList[0] && !noSwitch) {
	        AudioSource.PlayClipAtPoint(changeWeopon, transform.position);
	        SelectWeapon(weaponList[0]);
	    }

	    if (Input.GetKeyDown(KeyCode.S)&& weaponList[1] != -1 && selectedWeapon != weaponList[1] && !noSwitch) {
	        AudioSource.PlayClipAtPoint(changeWeopon, transform.position);
	        SelectWeapon(weaponList[1]);
	    }

	    if (Input.GetKeyDown(KeyCode.D) && weaponList[2] != -1 && selectedWeapon != weaponList[2] && !noSwitch) {
	        AudioSource.PlayClipAtPoint(changeWeopon, transform.position);
	        SelectWeapon(weaponList[2]);
	    }
	    if (Input.GetKeyDown(KeyCode.F) && weaponList[3] != -1 && selectedWeapon != weaponList[3] && !noSwitch) {
	        AudioSource.PlayClipAtPoint(changeWeopon, transform.position);
	        SelectWeapon(weaponList[3]);
	    }
	}

	// Find the attached weapons and activate the selected weapon
	public void SelectWeapon (int index) {
		// Only the child at position index stays active; an index outside the child range, such as
		// -1, turns off every child.
		for (var i = 0; i < transform.childCount; i++)
			if (i == index)
				transform.GetChild(i).gameObject.SetActiveRecursively(true);
			else
				transform.GetChild(i).gameObject.SetActiveRecursively(false);
		if (index == 5) {
		    ((eraserGUI)GetComponentInChildren(typeof(eraserGUI))).canDraw = false;
		}
		if (index != 2) {
			selectedWeapon = index;
		}
	}
	
	public IEnumerator blockReload () {
		    blockSleep = true;
			yield return new WaitForSeconds (0.3f);
			blockSleep = false;
	}
}
