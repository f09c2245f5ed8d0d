/*
 * Shakes the object sideways by scaling its starting x. It sits at 0.9 times that x for six
 * frames, then at 1.1 times it for five, in an eleven-frame cycle.
 */
using UnityEngine;

[System.Serializable]
public class cameraShake1 : MonoBehaviour {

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
			// The offset grows with xCoor, so an object starting at x 0 does not move.
			gameObject.transform.position = new Vector3(xCoor*0.9f , yCoor, zCoor);
			if(frameCount == 5)
				left = false;
		}
		else {
			gameObject.transform.position = new Vector3(xCoor*1.1f , yCoor, zCoor);
			if(frameCount == 10)
				left = true;
		}

		if(frameCount == 10)
			frameCount = 0;
		else
			frameCount++;			
	}
}
