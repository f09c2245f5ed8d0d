/*
 * Places a GUI texture bar in Awake and later moves its right edge to show a fraction of its
 * width.
 */
using UnityEngine;

[System.Serializable]
public class progressBar : MonoBehaviour
{
	public GUITexture progressBarFull;
	private float progressBarWidth;

	public void Awake () {
		progressBarWidth = progressBarFull.pixelInset.width-23;
		
		Rect tempRectXMin = progressBarFull.pixelInset;
		tempRectXMin.xMin = 270 * -1;
		progressBarFull.pixelInset = tempRectXMin;

		Rect tempRectXMax = progressBarFull.pixelInset;
		tempRectXMax.xMax = 27 * -1;
		progressBarFull.pixelInset = tempRectXMax;

		Rect tempRectYMin = progressBarFull.pixelInset;
		// Integer half of the screen height, so at 1080 pixels the bar spans y -50 to -30.
		tempRectYMin.yMin = ((Screen.height/2)-590);
		progressBarFull.pixelInset = tempRectYMin;

		Rect tempRectYMax = progressBarFull.pixelInset;
		tempRectYMax.yMax = ((Screen.height/2)-570);
		progressBarFull.pixelInset = tempRectYMax;
	}

	public void changeProgressBar (float progressFraction){
		Rect tempRectXMax = progressBarFull.pixelInset;
		// The right edge goes to the left edge plus the stored width times the fraction, so 0.5
		// with a width of 240 ends 120 pixels past xMin.
		tempRectXMax.xMax = progressBarFull.pixelInset.xMin + (progressBarWidth * progressFraction);
		progressBarFull.pixelInset = tempRectXMax;
	}
	
	public void Main() {}
}
