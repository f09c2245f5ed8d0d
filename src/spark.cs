/*
 * Grows the spark in two steps and then removes it. After 0.1 s each scale axis gains 0.3, and
 * after another 0.1 s each gains 0.3 again. Destruction is then scheduled Timeout seconds later.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class spark : MonoBehaviour
{
	public float Timeout = 0.2F;

	public IEnumerator  Start (){
			Vector3 tempScale;
			
			yield return new WaitForSeconds (0.1F);
			// Each axis goes through a copy because localScale is a value type, so a scale of 1
			// becomes 1.3 and then 1.6.
			tempScale = transform.localScale;
			tempScale.x = ((transform.localScale.x)+0.3F);
			transform.localScale = tempScale;
			tempScale = transform.localScale;
			tempScale.y = ((transform.localScale.y)+0.3F);
			transform.localScale = tempScale;
			tempScale = transform.localScale;
			tempScale.z = ((transform.localScale.z)+0.3F);
			transform.localScale = tempScale;
			yield return new WaitForSeconds (0.1F);
			tempScale = transform.localScale;
			tempScale.x = ((transform.localScale.x)+0.3F);
			transform.localScale = tempScale;
			tempScale = transform.localScale;
			tempScale.y = ((transform.localScale.y)+0.3F);
			transform.localScale = tempScale;
			tempScale = transform.localScale;
			tempScale.z = ((transform.localScale.z)+0.3F);
			transform.localScale = tempScale;

			Destroy (gameObject, Timeout);
			
	}

	public void  Main (){

	}
}
