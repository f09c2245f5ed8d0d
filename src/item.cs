using UnityEngine;

[System.Serializable]
[RequireComponent(typeof(Rigidbody))]
public class item : MonoBehaviour 
{
	public GameObject explosion;
	// How long to live before being removed
	public float timeOut = 3F;

	/// <summary>
	/// Kill runs after timeOut seconds even if the item never hits anything.
	/// </summary>
	public void  Start (){
		// Defuse automatically after a couple of seconds
		Invoke ("Kill", timeOut);
	}

	// Called from the contact point sweep that is done during the physics update
	public void  OnCollisionEnter ( Collision collision  ){
		// Only the first contact is used to place and orient the explosion.
		ContactPoint contact = collision.contacts[0];
		
		Quaternion rotaion = Quaternion.FromToRotation (Vector3.up, contact.normal);
		Instantiate (explosion, contact.point, rotaion);
		Kill();
	}

	public void  Kill (){
		ParticleEmitter emitter  = (ParticleEmitter)GetComponentInChildren(typeof(ParticleEmitter));
		if (emitter){
			emitter.emit = false;
		}
		// Detaching first lets child effects such as the particle trail outlive the destroyed
		// item.
		transform.DetachChildren ();

		Destroy (gameObject);
	}
	
	public void Main() {}
}
