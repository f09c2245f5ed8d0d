/*
 * Spawns one of three projectile prefabs at this object's position and rotation and launches it
 * forward, so each Throw call fires a single randomly chosen item.
 */
using UnityEngine;

[System.Serializable]
public class itemThrow : MonoBehaviour 
{
	// The rigid body projectile prefab
	public Rigidbody projectile1;
	public Rigidbody projectile2;
	public Rigidbody projectile3;

	// Tweakables
	public float initialSpeed = 3.0F;

	public void  Throw (){
		// throw a random item
		float randomVal = Random.Range(0.0f, 3.0f);
		Rigidbody obj = null;
		// The float range 0 to 3 splits into thirds: 2 and up picks projectile1, 1 up to 2 picks
		// projectile2, and below 1 picks projectile3, so 1.7 gives projectile2.
		if(randomVal >= 2.0f){
			obj = (Rigidbody)Instantiate(
			                             projectile1,
			                             transform.position,
			                             transform.rotation
			                             );
			
		} else if(randomVal >= 1.0f) {
			obj = (Rigidbody)Instantiate(
			                             projectile2,
			                             transform.position,
			                             transform.rotation
			                             );
		
		}else {
			obj = (Rigidbody)Instantiate(
			                             projectile3,
			                             transform.position,
			                             transform.rotation
			                             );
			
		}
		obj.velocity = transform.TransformDirection(new Vector3(0,0,initialSpeed));
		// Keeps the new projectile from colliding with the thrower's root collider.
		Physics.IgnoreCollision(obj.collider, transform.root.collider);
	}

	public void  Main (){}
}
