// Stand-in for the mouse-look script from outside the game that the teacher carries (on in the
// classroom view): it turns its object with the Mouse X / Mouse Y axes.
using UnityEngine;

public class MouseLook : MonoBehaviour
{
	const float degreesPerUnit = 15;

	public void Update()
	{
		transform.Rotate(new Vector3(0, Input.GetAxis("Mouse X") * degreesPerUnit, 0), Space.World);
		transform.Rotate(new Vector3(-Input.GetAxis("Mouse Y") * degreesPerUnit, 0, 0), Space.Self);
	}
}
