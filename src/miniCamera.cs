/*
 * Stores this object's starting position and rotation in Start and sets key to zero; Update does
 * nothing.
 */
using UnityEngine;

[System.Serializable]
public class miniCamera : MonoBehaviour 
{
	public int key;
	public Vector3 startPos;
	public Quaternion startRot;
	
	public miniCamera (){
		key = 0;
	}
	
	public void Start(){
		startPos = transform.position;
		startRot = transform.rotation;
	}
	
	public void Update(){
		
		
	}
	
	public void Main() {}
}
