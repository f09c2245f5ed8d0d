using UnityEngine;

[System.Serializable]
public class progressBar : MonoBehaviour
{
	public GUITexture progressBarFull;
	private float progressBarWidth;

	public void Awake () {
		// Full width less 23 pixels is the length the bar can grow across.
		progressBarWidth = progressBarFull.pixelInset.width-23;
		
		float newXMin = 270 * -1;
		Rect tempRectXMin = progressBarFull.pixelInset;
		tempRectXMin.xMin = newXMin;
		progressBarFull.pixelInset = tempRectXMin;

		float newXMax = 27 * -1;
		Rect tempRectXMax = progressBarFull.pixelInset;
		tempRectXMax.xMax = newXMax;
		progressBarFull.pixelInset = tempRectXMax;

		// Vertical placement depends on screen height; for a 1200 pixel screen this gives 10 to
		// 30.
		float newYMin = ((Screen.height/2)-590);
		Rect tempRectYMin = progressBarFull.pixelInset;
		tempRectYMin.yMin = newYMin;
		progressBarFull.pixelInset = tempRectYMin;

		float newYMax = ((Screen.height/2)-570);
		Rect tempRectYMax = progressBarFull.pixelInset;
		tempRectYMax.yMax = newYMax;
		progressBarFull.pixelInset = tempRectYMax;
	}

	public void changeProgressBar (float progressFraction){
		// Grows from the left edge; 0 gives an empty bar, 1 gives full width, e.g. xMin -270 and
		// width 200 at 0.5 gives xMax -170.
		float newXMax = progressBarFull.pixelInset.xMin + (progressBarWidth * progressFraction);
		Rect tempRectXMax = progressBarFull.pixelInset;
		tempRectXMax.xMax = newXMax;
		progressBarFull.pixelInset = tempRectXMax;
	}
	
	public void Main() {}
}
