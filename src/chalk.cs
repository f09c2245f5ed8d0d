//chalk

using UnityEngine;

[RequireComponent(typeof(Rigidbody))]
[System.Serializable]
public class chalk : MonoBehaviour {
	
	public GameObject explosion;
	public GameObject spark;
	
	public float timeOut = 3.0f;
	
	public void Start () {
     
		// Kill runs after timeOut seconds unless a collision has already removed the object.
		Invoke("Kill", timeOut);
	}
	
	public void OnCollisionEnter (Collision collision) {	
		// Only the first contact places both effects, and the rotation turns their up axis onto
		// the surface normal.
		var contact = collision.contacts[0];
		var rotation = Quaternion.FromToRotation(Vector3.up, contact.normal);
			
		Instantiate(explosion, contact.point, rotation);
		Instantiate(spark, contact.point, rotation);
		
		Kill();
	}
	
	public void Kill () {
  
   		var emitter = (ParticleEmitter)GetComponentInChildren(typeof(ParticleEmitter));
   
		if (emitter) 
			emitter.emit = false;
   
		// Children are detached before Destroy, so they outlive the removed object, such as a
		// trail whose emission was just stopped.
		transform.DetachChildren();
   
		Destroy (gameObject);
	}
}
