/*
 * Fires a burst of throwNo projectiles when Fire runs after reloadTime and the teacher component
 * holds enough spNum, paying spCost once per burst. Each throw broadcasts handThrow, spawns a
 * projectile moving forward at initialSpeed and ignores collisions with the thrower's root.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class chalkThrow : MonoBehaviour {

	public Rigidbody projectile;
	public float initialSpeed = 3.0f;
	public float reloadTime = 1.0f;
	public int throwNo = 10;
	public float spCost = 20.0f;
	public float forThrowTwo = 0.0f;
	private float lastShot = -10.0f;
	// The stage's teacher, or the tutorial's tutTeacher: both hold spNum.
	private static MonoBehaviour teachStatus;
	public AudioClip attack;
	
	public void Awake() {
		teachStatus = (MonoBehaviour)(FindObjectOfType(typeof(teacher)) ?? FindObjectOfType(typeof(tutTeacher)));
	}

	
	public IEnumerator Fire () {
		// spNum is read and written by name through the Boo runtime because teachStatus may be
		// either of two component types.
		float spNum = (float)Boo.Lang.Runtime.RuntimeServices.GetProperty(teachStatus, "spNum");
		if (Time.time > reloadTime + lastShot && spNum >= spCost) {
		    Boo.Lang.Runtime.RuntimeServices.SetProperty(teachStatus, "spNum", spNum - spCost);
		    for (var i = 0; i < throwNo; i++) {
    	        lastShot = Time.time;
    	        BroadcastMessage("handThrow");
    	        Rigidbody instantiatedProjectile = (Rigidbody)Instantiate(projectile, transform.position, transform.rotation);
    	        AudioSource.PlayClipAtPoint(attack, transform.position);
    	        
    	        instantiatedProjectile.velocity = transform.TransformDirection(new Vector3(0, 0, initialSpeed));

    		    Physics.IgnoreCollision(instantiatedProjectile.collider, transform.root.collider);
			    // With reloadTime 1, throwNo 10 and forThrowTwo 0, each throw waits 0.1 s, so a
			    // burst lasts about 1 s. lastShot is refreshed again after the loop, so the next
			    // burst waits reloadTime from the end.
			    yield return new WaitForSeconds(reloadTime/throwNo - forThrowTwo);
			}
			lastShot = Time.time;
		}
	}
}
