// Stand-in for the script from outside the game that the tutorial's crosshair carries: it hides
// the crosshair's GUITexture while the game is paused (Time.timeScale 0).
using UnityEngine;

public class HideCrosshairWhenPaused : MonoBehaviour
{
	public void Update()
	{
		guiTexture.enabled = Time.timeScale != 0;
	}
}
