/*
 * A projectile that destroys itself after timeOut seconds or on its first collision. On a
 * collision it spawns explosion at the contact point, turned to face along the surface normal.
 */
using UnityEngine;

[RequireComponent(typeof (Rigidbody))]
[System.Serializable]
public class eraser : MonoBehaviour {
	public GameObject explosion;
	public float timeOut = 3.0f;
	// destroy after time

	public void Start () {
		Invoke ("Kill", timeOut);
		// This sets gravity for the whole physics scene, not just this object.
		Physics.gravity = new Vector3(0,-1,0);
	} 
	
	public void OnCollisionEnter(Collision collision){
		var contact = collision.contacts[0];
		var rotation = Quaternion.FromToRotation (Vector3.up, contact.normal);
		
		Instantiate (explosion, contact.point, rotation);
		Kill ();
	}
	
	public void Kill () {
		ParticleEmitter emitter = (ParticleEmitter)GetComponentInChildren(typeof (ParticleEmitter));
		
		if (emitter) emitter.emit = false;
		
		// The emitter is stopped and the children are detached before destruction, so they stay in
		// the scene instead of being destroyed with the projectile.
		transform.DetachChildren ();
		Destroy (gameObject);		
	}
}
