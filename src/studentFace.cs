using UnityEngine;

/// <summary>
/// A student's face: shows the texture that matches the hitFace, normalFace and scareFace
/// messages the student's script broadcasts.
/// </summary>
[System.Serializable]
public class studentFace : MonoBehaviour {

	public Texture2D normalTexture;
	public Texture2D hitTexture;
	public Texture2D scareTexture;

	public void Awake () {
		normalFace();
	}

	public void hitFace () {
		renderer.material.mainTexture = hitTexture;
	}

	public void normalFace () {
		renderer.material.mainTexture = normalTexture;
	}

	public void scareFace () {
		renderer.material.mainTexture = scareTexture;
	}
}
