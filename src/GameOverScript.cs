/*
 * Draws a full-screen game-over menu with two image buttons and, once either is pressed, a loading
 * overlay on top. Awake reads the chosen stage from the status object and destroys the pointAddUp
 * object. The retry button maps that stage to a scene index.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;
using UnityScript.Lang;

[Serializable]
public class GameOverScript : MonoBehaviour
{
	public Texture2D backGround;
	public GUIStyle backgroundStyle, buttonStyleRetry, buttonStyleRTM;
	public GameObject pointAddUp, gameStatus;
	public GUIStyle loadingBackground = new GUIStyle();

	public Matrix4x4 tempMatrix;
	public bool isLoading = false;
	public Texture2D loadingScreen;

	/// <summary>
	/// Stage read once in Awake and used only by the retry button.
	/// </summary>
	int currStage;

	public GameOverScript() 
	{
		backgroundStyle = new GUIStyle();	    
	}

    public void Awake()
    {
		gameStatus = GameObject.Find("Status(Clone)");
		pointAddUp = GameObject.Find("pointAddUp");
		// stageChosen is fetched through a runtime property lookup and unboxed as an int.
		currStage = RuntimeServices.UnboxInt32(RuntimeServices.GetProperty(((StatusScript) gameStatus.GetComponent(typeof(StatusScript))), "stageChosen"));
		UnityEngine.Object.Destroy(pointAddUp);
	}
    
    public void OnGUI()
    {
		// Make a background box
		tempMatrix = GUI.matrix;
		Screen.showCursor = true;
		backgroundStyle.normal.background = backGround;
		
		GUI.Label(new Rect(0, 0, Screen.width, Screen.height), string.Empty, backgroundStyle);
		
		// The first button is centered and 350 by 100. It advances the status object's stage count
		// before loading scene 2.
		if(GUI.Button(new Rect(Screen.width/2 - 350/2, 0, 350, 100), GUIContent.none, buttonStyleRTM))
		{
			isLoading = true;
			((StatusScript) GameObject.Find("Status(Clone)").GetComponent(typeof(StatusScript))).addStageNum();
			Application.LoadLevel(2);
		}

		if(GUI.Button(new Rect(Screen.width/2 - 350/2, 90, 350, 100), GUIContent.none, buttonStyleRetry))
		{
			isLoading = true;
			// The retried stage's weapons get the equipped skills, as a start from the menu gives them.
			gameStatus.SendMessage("syncWeapons");
			// Stages 1 to 5 map onto scenes 1, 6, 7, 8 and 9. Any other stage loads nothing, yet
			// isLoading is already set, so the overlay still shows.
			if (currStage == 1)
				Application.LoadLevel(1);
			else if (currStage == 2)
				Application.LoadLevel(6);
			else if (currStage == 3)
				Application.LoadLevel(7);
			else if (currStage == 4)
				Application.LoadLevel(8);
			else if (currStage == 5)
				Application.LoadLevel(9);
		}
		
		if(isLoading == true)
		{
			GUI.matrix = tempMatrix;
			loadingBackground.normal.background = loadingScreen;
			GUI.Label(new Rect(0, 0, Screen.width, Screen.height), string.Empty, loadingBackground);			
		} 
		
    }

	public void Main()
	{
	}
}
