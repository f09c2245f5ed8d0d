/*
 * Records the starting position and rotation in Start and writes them back every Update, undoing
 * any movement applied to this transform.
 */
using UnityEngine;

[System.Serializable]
public class resetCamera : MonoBehaviour {

	public Vector3 startPos;
	public Quaternion startRot;
	
	
	public void Start () {
	
	startPos = transform.position;
	startRot = transform.rotation;
	
	}
	
	// Update is called once per frame
	public void Update () {
		transform.position = startPos;
		transform.rotation = startRot;
	}
	
	public void Main() {}
}
