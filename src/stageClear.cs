/*
 * Shows the results screen. Start reads the stage's final figures from pointAddUp, computes the
 * bonuses and total, credits the total to the status object and destroys pointAddUp. From a second
 * after the first frame, Update counts the shown numbers up in turn with a tick sound. OnGUI draws
 * them along with a continue button that loads the next stage.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
[ExecuteInEditMode]
public class stageClear : MonoBehaviour
{
	/// <summary>
	/// OnGUI scales the layout by Screen.height divided by this value.
	/// </summary>
	public float nativeVerticalResolution = 800.0f;
	public Texture2D backGround;
	public GUIStyle backgroundStyle = new GUIStyle();
	public GUIStyle buttonStyle;

	public float dignityBONUS = 0;
	public float highestCombo = 0;
	public float scores = 0;
	public float dignity = 0;
	public float maxDig = 0; // 最大累積量
	public float totalScore = 0;
	public float timeBONUS = 0; //剩餘時間
	public int currentStage = 0;

	public bool comboCountFinish = false;
	public bool dignityCountFinish = false;
	public bool scoresCountFinish = false;
	public bool timeCountFinish = false;

	/// <summary>
	/// Shown values that Update steps toward the final figures.
	/// </summary>
	public long comboCount = 0;
	public long scoresCount = 0;
	public long dignityCount = 0;
	public long totalCount = 0;
	public long timeCount = 0;

	public bool start = false;
	public AudioClip counterSound;
	public GUIStyle fontStyle;
	public GUIStyle fontStyle2;
	public GUIStyle loadingBackground = new GUIStyle();
	public Matrix4x4 tempMatrix;

	public bool isLoading = false;
	public Texture2D loadingScreen;

	public GameObject pointAddUp;
	public GameObject gameStatus;

	public void Awake()
	{
		pointAddUp = GameObject.Find("pointAddUp");
		gameStatus = GameObject.Find("Status(Clone)");
	}

	public void  Start (){

		currentStage = ((StatusScript)gameStatus.GetComponent(typeof(StatusScript))).stageChosen;
		dignity = ((PointAddUp)pointAddUp.GetComponent(typeof(PointAddUp))).remainingDig;
		maxDig = ((PointAddUp)pointAddUp.GetComponent(typeof(PointAddUp))).maxDignity;
		highestCombo = ((PointAddUp)pointAddUp.GetComponent(typeof(PointAddUp))).maxCombo;
		// Whole seconds left times 30, so 20.4 s rounds to 20 and gives 600.
		timeBONUS = Mathf.Round(((PointAddUp)pointAddUp.GetComponent(typeof(PointAddUp))).remainingTime) * 30;
		// Dignity kept as a share of the maximum, scaled to 10000, so 60 of 100 gives 6000.
		dignityBONUS = (dignity / maxDig) * 10000;

		scores = ((PointAddUp)pointAddUp.GetComponent(typeof(PointAddUp))).points;
		// With combo 50, scores 2000 and the bonuses above, the sum is 1000 + 6000 + 600 = 7600,
		// so stage 0 credits 1900 and other stages 3800.
		if (currentStage != 0){
			totalScore = ((((highestCombo / 100) * scores) + dignityBONUS + timeBONUS) / 2);
		} else {
			totalScore = ((((highestCombo / 100) * scores) + dignityBONUS + timeBONUS) / 4);
		}

		gameStatus.GetComponent(typeof(StatusScript)).SendMessage("AddPoints", totalScore);

		// Destroyed only after every value above has been read from it.
		Destroy(pointAddUp);
	}

	public void Update () {
		// A new one-second coroutine starts each frame; start becomes true one second after the
		// first frame and stays true.
		StartCoroutine(waitForAWhile());
		
		if(start){
			// Any key skips the count-up by jumping every counter to its final value.
			if(Input.anyKeyDown){
				comboCount = (long)highestCombo;
				scoresCount = (long)scores;
				dignityCount = (long)dignityBONUS;
				totalCount = (long)totalScore;
				timeCount = (long)timeBONUS;
			}
		
			// Each later counter waits for the finish flag of the one before it.
			if (comboCount < highestCombo){
				comboCount = comboCount + 1;
				audio.PlayOneShot(counterSound);	
			}else{
				comboCountFinish = true;
			}
			
			if (comboCountFinish){
				if(scoresCount < scores){
					scoresCount = scoresCount + 10;
					// Counting by 10 from zero reaches a multiple of 30 every third step, so the
					// tick plays on every third step.
					if((scoresCount%30) == 0)
						audio.PlayOneShot(counterSound);	
				}else{
					scoresCountFinish = true;
				}
				// Clamps overshoot: scores of 2005 would be passed at 2010 and set back to 2005.
				if (scoresCount > scores)
				scoresCount = (long)scores;
			}
			
			if (scoresCountFinish){
				if(dignityCount < (long)dignityBONUS){
					dignityCount = dignityCount + 10;
					if((dignityCount%30) == 0)
						audio.PlayOneShot(counterSound);	
				}else{
					dignityCountFinish = true;
				}
				
				if (dignityCount > dignityBONUS)
				dignityCount = (long)dignityBONUS;
			}
			
			if (dignityCountFinish){
				if(timeCount < timeBONUS){
					timeCount = timeCount + 10;
					if((timeCount%30) == 0)
						audio.PlayOneShot(counterSound);	
				}else{
					timeCountFinish = true;
				}
				if (timeCount > timeBONUS)
				timeCount = (long)timeBONUS;
			}
			
			if (timeCountFinish){
				if(totalCount < totalScore){
					totalCount = totalCount + 10;
					if((totalCount%30) == 0)
						audio.PlayOneShot(counterSound);	
					}
				if (totalCount > totalScore)
				totalCount = (long)totalScore;
			}
		}	
	}

	public void  OnGUI (){
		backgroundStyle.normal.background = backGround;
		GUI.Label(new Rect(0,0,Screen.width, Screen.height), "",backgroundStyle);
		
		tempMatrix = GUI.matrix;
		// At 1600 pixels high the scale is 2, so y 250 draws at 500.
		GUI.matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, 
			new Vector3(Screen.height / nativeVerticalResolution, Screen.height / nativeVerticalResolution, 1));
		
		GUI.Label(new Rect(120, 250, 600, 100), "HIGHEST COMBO: " + comboCount, fontStyle);
		GUI.Label(new Rect(120, 300, 600, 100), "TOTAL SCORES: " + scoresCount, fontStyle);
		GUI.Label(new Rect(120, 350, 600, 100), "DIGNITY BONUS: " + dignityCount, fontStyle);
		GUI.Label(new Rect(120, 400, 600, 100), "TIME BONUS: " + timeCount, fontStyle);
		GUI.Label(new Rect(120, 550, 600, 100), "POINTS GAINED: ", fontStyle);
		GUI.Label(new Rect(120, 600, 600, 100), "" + totalCount, fontStyle2);
		
		
		if (GUI.Button(new Rect(190, 700, 350, 100), GUIContent.none, buttonStyle)){
			isLoading = true;
			((StatusScript)GameObject.Find("Status(Clone)").GetComponent(typeof(StatusScript))).addStageNum();
			Application.LoadLevel(2);	
		}
	
		if (isLoading){
			// Returns to the unscaled matrix so the loading image covers the real screen.
			GUI.matrix = tempMatrix;
			loadingBackground.normal.background = loadingScreen;	
			GUI.Label(new Rect(0, 0, Screen.width, Screen.height), "",loadingBackground);
		}
	}

	public IEnumerator  waitForAWhile (){
		yield return new WaitForSeconds(1);	
		start = true;
	}
	

	public void  Main (){

	}
}
