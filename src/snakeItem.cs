/*
 * Moves a thrown projectile in a side-to-side wobble and removes it on first contact or after a
 * timeout. Start records the launch time and schedules Kill, and FixedUpdate picks the force from
 * the elapsed time. A collision spawns the explosion prefab and calls the same Kill.
 */
using UnityEngine;

[RequireComponent(typeof(Rigidbody))]
public class snakeItem : MonoBehaviour {
	public GameObject explosion;
	public float timeOut = 3.0f;

	private float startTime = 0.0f;
	/// <summary>
	/// The first push lasts this long, and each later push lasts twice as long. For example, at
	/// 0.25 s elapsed the 0.3 s bound is the first match, so the force is (-20, 8, 0).
	/// </summary>
	private float halfSwing = 0.1f;
	
	public void Start() {
		startTime = Time.time;
		Invoke("Kill", timeOut);
	}
	
	public void FixedUpdate() {
		// The force alternates between (20,-8,0) and (-20,8,0) until 3.1 s, and no force is added
		// after that. With timeOut at 3, Kill runs before that point.
		if (Time.time - startTime <= halfSwing) {
			rigidbody.AddForce(20f, 8f*-1, 0f);
		} else if (Time.time - startTime <= halfSwing*3) {
			rigidbody.AddForce(20f*-1, 8f, 0f);
		} else if (Time.time - startTime <= halfSwing*5) {
			rigidbody.AddForce(20f, 8f*-1, 0f);
		} else if (Time.time - startTime <= halfSwing*7) {
			rigidbody.AddForce(20f*-1, 8f, 0f);
		} else if (Time.time - startTime <= halfSwing*9) {
			rigidbody.AddForce(20f, 8f*-1, 0f);
		} else if (Time.time - startTime <= halfSwing*11) {
			rigidbody.AddForce(20f*-1, 8f, 0f);
		} else if (Time.time - startTime <= halfSwing*13) {
			rigidbody.AddForce(20f, 8f*-1, 0f);
		} else if (Time.time - startTime <= halfSwing*15) { 
			rigidbody.AddForce(20f*-1, 8f, 0f);
		} else if (Time.time - startTime <= halfSwing*17) {
			rigidbody.AddForce(20f, 8f*-1, 0f);
		} else if (Time.time - startTime <= halfSwing*19) {
			rigidbody.AddForce(20f*-1, 8f, 0f);
		} else if (Time.time - startTime <= halfSwing*21) {
			rigidbody.AddForce(20f, 8f*-1, 0f);
		} else if (Time.time - startTime <= halfSwing*23) {
			rigidbody.AddForce(20f*-1, 8f, 0f);
		} else if (Time.time - startTime <= halfSwing*25) {
			rigidbody.AddForce(20f, 8f*-1, 0f);
		} else if (Time.time - startTime <= halfSwing*27) {
			rigidbody.AddForce(20f*-1, 8f, 0f);
		} else if (Time.time - startTime <= halfSwing*29) {
			rigidbody.AddForce(20f, 8f*-1, 0f);
		} else if (Time.time - startTime <= halfSwing*31) {
			rigidbody.AddForce(20f*-1, 8f, 0f);
		}
	}

	public void OnCollisionEnter (Collision collision) {
		ContactPoint contact = collision.contacts[0];
		// Turns the explosion so its up axis follows the surface normal at the first contact
		// point.
		Quaternion rot = Quaternion.FromToRotation(Vector3.up, contact.normal);
		GameObject.Instantiate(explosion, contact.point, rot);
		Kill();
	}
	
	public void Kill() {
		ParticleEmitter emitter = GetComponentInChildren<ParticleEmitter>();
		if (emitter)
			emitter.emit = false;
		// Detached children are not destroyed along with this object.
		transform.DetachChildren();
		GameObject.Destroy(gameObject);
	}
}
