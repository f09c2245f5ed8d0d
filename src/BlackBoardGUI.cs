/*
 * Draws the in-game HUD: a clock, progress and score text, a two-digit combo counter with a combo
 * banner, and a row of formula character tiles. Awake takes the LevelMngr on the same GameObject,
 * and OnGUI reads all game state from it. On each OnGUI call, comboSystem is started to refresh
 * the digit and banner textures, and the fields it sets are then drawn. decideCombo keeps
 * switching the 30-combo banner between two textures. DrawFormulaList maps one queue entry to a
 * texture and a cleared flag, and OnGUI reads both right after the call.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// Handles the use of the score and clock gui

///On the Gui, the natural vertical resolution will be equal to native
///=this is mainly so the gui scales closely to how we want on any screen resolution
///it is drawn into the game and expands to the edges, like a border
[System.Serializable]
public class BlackBoardGUI : MonoBehaviour {
	public GUISkin guiSkin;
	/// <summary>
	/// Virtual height that all GUI coordinates are authored in. OnGUI scales by Screen.height
	/// divided by this value, so a 768-pixel-high screen gives a scale of 0.75. It is also the base
	/// x position of the progress, score and combo labels.
	/// </summary>
	public float nativeVerticalResolution = 1024;

	//Texure Assinnments below
	// Formula texture holder
	public Texture2D formula_S;
	public Texture2D formula_I;
	public Texture2D formula_N;
	public Texture2D formula_X;
	public Texture2D formula_Sqr;
	public Texture2D formula_Pls;
	public Texture2D formula_C;
	public Texture2D formula_O;
	public Texture2D formula_Eql;
	public Texture2D formula_One;
	public Texture2D formula_Two;
	public Texture2D formula_Mns;
	public Texture2D formula_S_C;
	public Texture2D formula_I_C;
	public Texture2D formula_N_C;
	public Texture2D formula_X_C;
	public Texture2D formula_Sqr_C;
	public Texture2D formula_Pls_C;
	public Texture2D formula_C_C;
	public Texture2D formula_O_C;
	public Texture2D formula_Eql_C;
	public Texture2D formula_One_C;
	public Texture2D formula_Two_C;
	public Texture2D formula_Mns_C;
	public Texture2D tempText;

	// Score texture holder
	public Texture2D guiLayer;
	public Vector2 guiLayerOffset = new Vector2(0, 0);

	// Clock texture holder
	public Texture2D clock;
	public Vector2 clockLayerOffset = new Vector2(100, 0);

	// Combo texture holder
	public Texture2D comboNum1;
	public Texture2D comboNum2;
	public System.Object comboNumWidth;
	public System.Object comboNumHeight;
	public Texture2D comboTexture;
	public bool comboFlash = false;
	public Texture2D combo9;
	public Texture2D combo10;
	public Texture2D combo20;
	public Texture2D combo30;
	public Texture2D combo10Big;
	public Texture2D combo20Big;
	public Texture2D combo30Big;
	public Texture2D combo30Flash;
	/// <summary>
	/// Written only by decideCombo. Case 3 of comboSystem copies it into comboTexture, so the
	/// banner takes whichever of combo30 or combo30Flash is current at that moment.
	/// </summary>
	private Texture2D currCombo30;

	// Number holder
	public Texture2D hit0;
	public Texture2D hit1;
	public Texture2D hit2;
	public Texture2D hit3;
	public Texture2D hit4;
	public Texture2D hit5;
	public Texture2D hit6;
	public Texture2D hit7;
	public Texture2D hit8;
	public Texture2D hit9;
	public GUIStyle BigFontStyle;

	/// <summary>
	/// Position offset of the combo banner. comboSystem moves it to 220/0 while an enlarged banner
	/// shows, then puts it back to 250/8.
	/// </summary>
	private int comboFlashX = 250;
	private int comboFlashY = 8;
	private LevelMngr lvlState;
	public string aTry = " ";

	/// <summary>
	/// Set by DrawFormulaList and read by OnGUI for the same entry right after. An unrecognised
	/// entry leaves both this flag and tempText as they were for the previous tile.
	/// </summary>
	private bool isClear;

	public void Awake() {
		// The LevelMngr must sit on the same GameObject, because OnGUI dereferences lvlState with
		// no null check.
		lvlState = this.GetComponent<LevelMngr>();
		StartCoroutine(decideCombo());
	}

	public System.Collections.IEnumerator decideCombo(){

		currCombo30 = combo30;
		yield return new WaitForSeconds(0.2f);
		currCombo30 = combo30Flash;
		yield return new WaitForSeconds(0.2f);
		// Restarts itself by name after both waits, so the banner alternates in a 0.4 second cycle
		// for as long as the component runs coroutines.
		StartCoroutine("decideCombo");
	}

	public void OnGUI() {
		// Both x and y use the height ratio, so the layout keeps the proportions it has at the
		// native height. With 1024 native and a 1080-pixel screen, every coordinate is multiplied
		// by about 1.055.
		GUI.matrix = 
			Matrix4x4.TRS (new Vector3 (0, 0, 0), 
			               Quaternion.identity, 
			               new Vector3 (Screen.height / nativeVerticalResolution, Screen.height / nativeVerticalResolution, 1));

		// Each resulting string names one tile in the formula queue and is resolved by
		// DrawFormulaList.
		string[] listArray = (string[])lvlState.GetFormulaArray().ToBuiltin(typeof(string));

		// The coroutine runs synchronously up to its first yield, so the digit and banner textures
		// are already updated when the combo labels below are drawn.
		StartCoroutine(comboSystem());

		// Draw clock texture layer
		GUI.Label(new Rect(clockLayerOffset.x, nativeVerticalResolution - clock.height - clockLayerOffset.y, clock.width, clock.height), clock);

		// Draw point and progress texture layer
		GUI.Label(new Rect(nativeVerticalResolution-100, 930, 600, 200), "Progress: " + lvlState.formulaCompleted.ToString() + "/" + lvlState.formulaRequired.ToString(), BigFontStyle);
		// At the default 1024, the progress text sits at x 924 and the score at x 1304, both at y
		// 930.
		GUI.Label(new Rect(nativeVerticalResolution+280, 930, 600, 200), "Score: " + lvlState.points.ToString(), BigFontStyle);

		// Draw combo and formula list texture layer
		if (lvlState.controlSpeed != 0) {
			// The combo display and formula row are drawn only while controlSpeed is non-zero.
			// With the default offsets, the banner x is 1024 plus its width plus 100 plus 250.
			GUI.Label(new Rect(nativeVerticalResolution + comboTexture.width + clockLayerOffset.x + comboFlashX, clockLayerOffset.y + comboFlashY, comboTexture.width, comboTexture.height), comboTexture);
			GUI.Label(new Rect(nativeVerticalResolution + comboNum1.width + clockLayerOffset.x + 285, clockLayerOffset.y, comboNum1.width, comboNum1.height), comboNum1);
			// The rectangle uses comboNum1's size, so both digits are drawn at the tens digit's
			// dimensions.
			GUI.Label(new Rect(nativeVerticalResolution + comboNum2.width + clockLayerOffset.x + 325, clockLayerOffset.y, comboNum1.width, comboNum1.height), comboNum2);

			for (int i = 0; i < listArray.Length; i++) {
				DrawFormulaList(listArray[i]);

				if (!isClear){
					// Tiles are 69 units apart, starting at slot 5: index 0 lands at x 345 and
					// index 2 at x 483. Uncleared tiles keep their natural size at y 2, while
					// cleared ones are stretched to 45 by 45 at y 15.
					GUI.Label(new Rect((i + 5) * 69, 2, tempText.width, tempText.height), tempText);
				}else{
					GUI.DrawTexture(new Rect((i + 5) * 69, 15, 45, 45), tempText, ScaleMode.StretchToFill);
				}
			}

		}
	}

	/// <summary>
	/// Splits lvlState.combo into digits: 37 gives onesDigit = 7 for comboNum2 and tensDigit = 3 for
	/// comboNum1.
	/// </summary>
	public System.Collections.IEnumerator comboSystem(){
		string onesText;
		int onesDigit;
		int tensDigit;

		// Only 0 to 9 match a branch below. A negative combo, such as -3 giving -3, leaves
		// comboNum2 unchanged.
		onesDigit = lvlState.combo % 10;
		tensDigit = (lvlState.combo - onesDigit) / 10;
		onesText = onesDigit.ToString();

		if (onesText == (0).ToString()) comboNum2 = hit0;
		else if (onesText == (1).ToString()) comboNum2 = hit1;
		else if (onesText == (2).ToString()) comboNum2 = hit2;
		else if (onesText == (3).ToString()) comboNum2 = hit3;
		else if (onesText == (4).ToString()) comboNum2 = hit4;
		else if (onesText == (5).ToString()) comboNum2 = hit5;
		else if (onesText == (6).ToString()) comboNum2 = hit6;
		else if (onesText == (7).ToString()) comboNum2 = hit7;
		else if (onesText == (8).ToString()) comboNum2 = hit8;
		else if (onesText == (9).ToString()) comboNum2 = hit9;
		
		
		// Above 99 tensDigit falls into default, so comboNum1 keeps its previous texture.
		switch (tensDigit)
		{
		case 0:
			comboNum1 = hit0;
			comboFlash = true;
			comboTexture = combo9;
			break;
		case 1:
			comboNum1 = hit1;
			// comboFlash acts as a toggle so each milestone pops once. Any combo from 0 to 9 sets
			// it true. Reaching 10 pops only when it is true and then clears it. 20 pops only when
			// it is false and sets it, and 30 pops only when it is true and clears it.
			if(comboNum2 == hit0 && comboFlash){
				comboFlashX = 220;
				comboFlashY = 0;
				comboTexture = combo10Big;
				yield return new WaitForSeconds(0.2f);
				comboFlashX = 250;
				comboFlashY = 8;
				comboTexture = combo10;
				comboFlash = false;
				break;
			}
			else{comboTexture = combo10;}
			break;
		case 2:
			comboNum1 = hit2;
			if(comboNum2 == hit0 && !comboFlash){
				comboFlashX = 220;
				comboFlashY = 0;
				comboTexture = combo20Big;
				yield return new WaitForSeconds(0.2f);
				comboFlashX = 250;
				comboFlashY = 8;
				comboTexture  = combo20;
				comboFlash = true;
				break;
			}
			else{comboTexture  = combo20;}
			break;
		case 3:
			comboNum1 = hit3;
			if(comboNum2 == hit0 && comboFlash){
				comboFlashX = 220;
				comboFlashY = 0;
				comboTexture = combo30Big;
				yield return new WaitForSeconds(0.2f);
				comboFlashX = 250;
				comboFlashY = 8;
				// Takes decideCombo's current texture instead of the fixed combo30 used in the
				// else branch.
				comboTexture  = currCombo30;
				comboFlash = false;
				break;
			}
			else{comboTexture  = combo30;}
			break;
		case 4:
			comboNum1 = hit4;
			break;
		case 5:
			comboNum1 = hit5;
			break;
		case 6:
			comboNum1 = hit6;
			break;
		case 7:
			comboNum1 = hit7;
			break;
		case 8:
			comboNum1 = hit8;
			break;
		case 9:
			comboNum1 = hit9;
			break;
		default:
			break;
		}
	}

	// Calls the correct formula texture from the foormula queue
	public void DrawFormulaList(string charReturn) {
		
		// Plain names select an uncleared tile and names ending in "_C" select a cleared one. An
		// unknown name only logs "error", so OnGUI redraws the previous tile's texture in that
		// slot.
		if (charReturn == "formula_S") {
			tempText = formula_S;
			isClear = false;
		} else if (charReturn == "formula_I") {
			tempText = formula_I;
			isClear = false;
		} else if (charReturn == "formula_N") {
			tempText = formula_N;
			isClear = false;
		} else if (charReturn == "formula_X") {
			tempText = formula_X;
			isClear = false;
		} else if (charReturn == "formula_Sqr") {
			tempText = formula_Sqr;
			isClear = false;
		} else if (charReturn == "formula_Pls") {
			tempText = formula_Pls;
			isClear = false;
		} else if (charReturn == "formula_C") {
			tempText = formula_C;
			isClear = false;
		} else if (charReturn == "formula_O") {
			tempText = formula_O;
			isClear = false;
		} else if (charReturn == "formula_Eql") {
			tempText = formula_Eql;
			isClear = false;
		} else if (charReturn == "formula_One") {
			tempText = formula_One;
			isClear = false;
		} else if (charReturn == "formula_Two") {
			tempText = formula_Two;
			isClear = false;
		} else if (charReturn == "formula_Mns") {
			tempText = formula_Mns;
			isClear = false;
		} else if (charReturn == "formula_S_C") {
			tempText = formula_S_C;
			isClear = true;
		} else if (charReturn == "formula_I_C") {
			tempText = formula_I_C;
			isClear = true;
		} else if (charReturn == "formula_N_C") {
			tempText = formula_N_C;
			isClear = true;
		} else if (charReturn == "formula_X_C") {
			tempText = formula_X_C;
			isClear = true;
		} else if (charReturn == "formula_Sqr_C") {
			tempText = formula_Sqr_C;
			isClear = true;
		} else if (charReturn == "formula_Pls_C") {
			tempText = formula_Pls_C;
			isClear = true;
		} else if (charReturn == "formula_C_C") {
			tempText = formula_C_C;
			isClear = true;
		} else if (charReturn == "formula_O_C") {
			tempText = formula_O_C;
			isClear = true;
		} else if (charReturn == "formula_Eql_C") {
			tempText = formula_Eql_C;
			isClear = true;
		} else if (charReturn == "formula_One_C") {
			tempText = formula_One_C;
			isClear = true;
		} else if (charReturn == "formula_Two_C") {
			tempText = formula_Two_C;
			isClear = true;
		} else if (charReturn == "formula_Mns_C") {
			tempText = formula_Mns_C;
			isClear = true;
		} else {
			Debug.Log("error");
		}

	}
}
