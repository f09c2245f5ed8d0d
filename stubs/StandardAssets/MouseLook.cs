// Stand-in for the engine's Standard Assets MouseLook script (Camera-Control/Mouse Look), which the
// teacher carries: it turns its object with the Mouse X / Mouse Y axes, the vertical look clamped.
using UnityEngine;

[AddComponentMenu("Camera-Control/Mouse Look")]
public class MouseLook : MonoBehaviour
{
	public float sensitivityX = 15F, sensitivityY = 15F;
	public float minimumY = -60F, maximumY = 60F;
	float rotationY = 0F;

	void Update()
	{
		float rotationX = transform.localEulerAngles.y + Input.GetAxis("Mouse X") * sensitivityX;
		rotationY += Input.GetAxis("Mouse Y") * sensitivityY;
		rotationY = Mathf.Clamp(rotationY, minimumY, maximumY);
		transform.localEulerAngles = new Vector3(-rotationY, rotationX, 0);
	}
}
