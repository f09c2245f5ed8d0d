/*
 * Spawns one of three projectile prefabs at random, moving forward at initialSpeed and ignoring
 * collisions with the thrower's root.
 */
using UnityEngine;

[System.Serializable] public class snakeThrow : MonoBehaviour {
    
	public Rigidbody projectile1;
	public Rigidbody projectile2;
	public Rigidbody projectile3;
	public float initialSpeed = 3.0f;
	
	public void throwSnake () {
	    float randomVal = Random.Range(0.0f ,3.0f);
		Rigidbody instantiatedProjectile;
		// The range 0 to 3 is split into thirds: 2.4 picks projectile1, 1.5 picks projectile2 and
		// 0.7 picks projectile3.
		if (randomVal >= 2) {
		   instantiatedProjectile = (Rigidbody)Instantiate(projectile1, transform.position, transform.rotation);
		} else if (randomVal >= 1) {
		   instantiatedProjectile = (Rigidbody)Instantiate(projectile2, transform.position, transform.rotation);
		} else {
		    instantiatedProjectile = (Rigidbody)Instantiate(projectile3, transform.position, transform.rotation);
		}
		instantiatedProjectile.velocity = transform.TransformDirection(new Vector3(0, 0, initialSpeed));

		Physics.IgnoreCollision(instantiatedProjectile.collider, transform.root.collider);
	}
}
