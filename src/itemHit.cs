using UnityEngine;
using System.Collections;

[System.Serializable]
public class itemHit : MonoBehaviour
{
	public float damage = 10F;
	public float Timeout = 0.2F;

	public IEnumerator  Start (){
		
		// A zero radius still returns colliders overlapping the exact spawn point.
		Collider[] colliders = Physics.OverlapSphere(transform.position, 0F);
		foreach(Collider hit in colliders){
			hit.SendMessage("ApplyDamage", damage, SendMessageOptions.DontRequireReceiver);
			// Every collider hit is also told the hand block succeeded, whether or not it took
			// damage.
			hit.SendMessage("handBlockSuccess", true, SendMessageOptions.DontRequireReceiver);
			
		}

		// Only play run the particle emitter for a short burst if we have it
		if (particleEmitter)	{
			particleEmitter.emit = true;
			yield return new WaitForSeconds (0.5F);
			particleEmitter.emit = false;
		}

		Destroy (gameObject, Timeout);
	}

	public void  Main (){}
}
