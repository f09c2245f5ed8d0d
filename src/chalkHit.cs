using UnityEngine;
using System.Collections;

[System.Serializable]
public class chalkHit : MonoBehaviour
{
	public float damage = 20F;
	public float Timeout = 0.2F;

	public IEnumerator  Start() {
		// The near-zero radius only catches colliders that contain the spawn point itself.
		Collider[] colliders = Physics.OverlapSphere(transform.position, 0.001F);
		foreach(Collider hit in colliders){
			hit.SendMessageUpwards("SendAnime", damage, SendMessageOptions.DontRequireReceiver);	
		}
		// Only play run the particle emitter for a short burst if we have it
		if (particleEmitter)	{
			// Emits for half a second, then the object is destroyed Timeout seconds after that.
			particleEmitter.emit = true;
			yield return new WaitForSeconds (0.5F);
			particleEmitter.emit = false;
		}

		Destroy (gameObject, Timeout);
	}

	public void Main() {}
}
