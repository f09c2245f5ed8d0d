// Stand-in for the frames-per-second counter from outside the game that the tutorial's "FPS"
// object carries: each half second it writes the frames per second into its GUIText.
using UnityEngine;

public class FPSCounter : MonoBehaviour
{
	const float interval = 0.5f;
	float since;
	int frames;

	public void Update()
	{
		frames++;
		if (Time.time - since < interval) return;
		guiText.text = (frames / (Time.time - since)).ToString("f0") + " FPS";
		since = Time.time;
		frames = 0;
	}
}
