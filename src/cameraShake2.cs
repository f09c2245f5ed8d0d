/*
 * Shakes the object sideways around its starting x by a fixed 0.1 units. It sits at x + 0.1 for
 * six frames, then at x - 0.1 for five, repeating every eleven frames.
 */
using UnityEngine;

[System.Serializable]
public class cameraShake2 : MonoBehaviour {

	public int  frameCount = 0;
	public float xCoor;
	public float yCoor;
	public float zCoor;
	public bool left = true;
	public bool end = true;
	
	public void Start() {
	  	xCoor = transform.position.x;
		yCoor = transform.position.y;
		zCoor = transform.position.z;
		
		
		
	}
	
	public void Update() {			
		if(left) {
			// Unlike the scaled shake, this offset stays 0.1 even when the start x is 0.
			gameObject.transform.position = new Vector3(xCoor + 0.1f , yCoor, zCoor);
			if(frameCount == 5)
				left = false;
		}
		else {
			gameObject.transform.position = new Vector3(xCoor - 0.1f, yCoor, zCoor);
			if(frameCount == 10)
				left = true;
		}

		if(frameCount == 10)
			frameCount = 0;
		else
			frameCount++;			
	}
}
