/*
 * When Fire runs after the reload interval and the teacher's spNum covers spCost, it pays spCost,
 * enlarges the box collider and plays the block animation and sound. It then brightens a scene
 * light in steps, hides and resets it, and shrinks the collider back after 0.2 s.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class blockAll : MonoBehaviour {
	
	public float reloadTime = 1.0f;
	/// <summary>
	/// Starting at -10 lets the first Fire pass the reload check at once, since Time.time exceeds 1
	/// - 10.
	/// </summary>
	private float lastShot = -10.0f;
	public float blockSpeedScale = 10.0f;
	public float spCost = 20.0f;
	private static teacher teachStatus;
	public AudioClip block;
	
	private GameObject blockLight;
	
	public void Awake(){
		teachStatus = (teacher)FindObjectOfType(typeof(teacher));
		blockLight = GameObject.Find("BlockAllLight");
	}
	
	public IEnumerator Fire () {
		if ( (Time.time > reloadTime + lastShot) && teachStatus.spNum >= spCost) {
		    teachStatus.spNum -= spCost;
		    ((BoxCollider)collider).size = new Vector3(10,2,10);
		    blockLight.light.enabled = true;
			animation["block"].normalizedSpeed = blockSpeedScale;
			animation.Play("block");
			AudioSource.PlayClipAtPoint(block, transform.position);
			lastShot = Time.time;
			// Six doublings 0.05 s apart raise intensity from 0.5, the value restored below, to 32
			// over about 0.3 s.
			for (var i = 0; i < 6; i++) {
			    yield return new WaitForSeconds(0.05f);
			    blockLight.light.intensity *=2;
			}
			blockLight.light.enabled = false;
			blockLight.light.intensity = 0.5f;
			yield return new WaitForSeconds(0.2f);
			((BoxCollider)collider).size = new Vector3(0.1f,0.02f,0.1f);
		}
	}
}
