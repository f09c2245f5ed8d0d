/*
 * Draws a title menu with Unity's immediate-mode GUI and, from it, starts a new game, loads a
 * saved one, shows two full-screen credit images in turn, or quits. Loading reads one
 * space-separated text file from the application data folder, matches each token against fixed
 * sets of accepted strings, and writes the results into the StatusScript of a newly instantiated
 * status object before a delayed scene change. Button handlers set flags (isLoading, noFile,
 * creditClicked, sourceClicked) that later parts of OnGUI read to draw overlays on top of the
 * menu, and enableClick holds the main buttons inert while a message or a load is pending. Layout
 * coordinates are written for an 800-pixel-tall screen and scaled by a GUI matrix, which overlays
 * swap back to the unscaled one to cover the real screen.
 */
using UnityEngine;
using System.Collections;
using System;
using System.IO;

/// <summary>
/// ExecuteInEditMode makes Awake and OnGUI run in the editor outside play mode as well, so the menu
/// is drawn while editing.
/// </summary>
[System.Serializable]
[ExecuteInEditMode()]
public class titleScreenScript : MonoBehaviour {
	/// <summary>
	/// Reference height for every hard-coded rectangle. The scale is Screen.height divided by this,
	/// so a 1080-pixel screen gives 1.35 and the start button's x of 1030 lands at about 1390 real
	/// pixels.
	/// </summary>
	public float nativeVerticalResolution = 800.0f;
	/// <summary>
	/// Played through the component's audio shortcut, so an AudioSource on the same object is
	/// needed for each button sound.
	/// </summary>
	public AudioClip click;
	public Texture2D backGround;
	public Texture2D loadingScreen;
	/// <summary>
	/// The buttons are drawn with GUIContent.none, so everything visible about them comes from
	/// these styles.
	/// </summary>
	public GUIStyle startButton = new GUIStyle();
	public GUIStyle loadButton = new GUIStyle();
	public GUIStyle creditButton = new GUIStyle();
	public GUIStyle exitButton = new GUIStyle();
	/// <summary>
	/// Its normal background is overwritten with backGround on every OnGUI pass, so an image
	/// assigned here directly is replaced.
	/// </summary>
	public GUIStyle backgroundStyle = new GUIStyle();
	public GUIStyle loadingBackground = new GUIStyle();
	public Texture2D credit;
	public Texture2D copyright;
	public Texture2D sources;
	/// <summary>
	/// Captured at the start of each pass before the scale is applied; overlays put it back to draw
	/// in raw screen pixels.
	/// </summary>
	public Matrix4x4 tempMatrix;
	/// <summary>
	/// Once true, the loading image is drawn last in each pass and covers the whole menu until the
	/// scene changes.
	/// </summary>
	public bool isLoading = false;
	public bool creditClicked = false;
	public bool sourceClicked = false;
	/// <summary>
	/// Alpha shared by the credit and sources images. It grows by frame time until the image is
	/// opaque and is reset to 0 on a key press, so the next image starts transparent.
	/// </summary>
	public float tutorialFadeIn = 0;
	/// <summary>
	/// Instantiated by both the start and load buttons. The load path then finds the instance by
	/// the name "Status(Clone)", which only matches if this object is named Status, since
	/// Instantiate appends "(Clone)".
	/// </summary>
	public GameObject gameStatus;
	/// <summary>
	/// Set when a load attempt throws; while true, the message box is drawn and the main buttons
	/// stay disabled until OK is pressed.
	/// </summary>
	private bool noFile;
	/// <summary>
	/// GUI.Button is evaluated before this flag in each condition, so a click is still consumed and
	/// drawn but its action is skipped while this is false.
	/// </summary>
	private bool enableClick = true;
	/// <summary>
	/// Texture, background and button style for the message box shown when noFile is set.
	/// </summary>
	public Texture2D noFileGUI;
	public Texture2D messageBackground;
	public GUIStyle okButton;

	//save variables_strings
	private GameObject currStatus;
	/// <summary>
	/// Assigned in Awake; the save is read from this folder joined with fileName by a forward
	/// slash.
	/// </summary>
	private string fileLocation;
	private string fileName = "Save.kfs";

	/// <summary>
	/// Token array for the last load attempt, indexed 0 to 30 by field position.
	/// </summary>
	private string[] saveData;

	//skill script 1
	private string skillKey00 = "Di^=3Emckg";
	/// <summary>
	/// Each skill group N accepts six strings, skillKeyN0 to skillKeyN5; a token equal to any one
	/// of them selects that group's skill name, and group 6 stands for an empty skill slot.
	/// </summary>
	private string skillKey01 = "*&ghdyEYTd6";
	private string skillKey02 = "NCNDJ8371(";
	private string skillKey03 = ":/LDieuy3";
	private string skillKey04 = "@1eVkru3#";
	private string skillKey05 = "!|]D<>vLE?";

	//skill script 2
	private string skillKey10 = "VC)D*943712-p";
	private string skillKey11 = "(F)#$Pol5l";
	private string skillKey12 = "lIF4[5'2pee3";
	private string skillKey13 = "SDF:r4[p5t2";
	private string skillKey14 = "VB{TPU67";
	private string skillKey15 = "|}f][ep4-";

	private string skillKey20 = "_F-=4p5;.d./";
	private string skillKey21 = "VOvi4k,/c";
	private string skillKey22 = "zcvo0zi4/?DFfdo3";
	private string skillKey23 = "CV)87236&^R^#%";
	private string skillKey24 = "^YUP$5609(CD";
	private string skillKey25 = "VC_9492ol3><";

	private string skillKey30 = "~(!``1ekfdc";
	private string skillKey31 = "u21~2kd8C&&4";
	private string skillKey32 = "FVD*2lkjsd";
	private string skillKey33 = "VCVPDF(wu4er502i";
	private string skillKey34 = "vcblodefp0(GFIEOP";
	private string skillKey35 = "ZB]zc[pb-54";	

	private string skillKey40 = "|VCpv0w.,<VDu6";
	private string skillKey41 = "~*@&28CUDkrm4";
	private string skillKey42 = "VC08&%^%#@u";
	private string skillKey43 = "VPCIUE*#h,mD>Vsoij3";
	private string skillKey44 = "{FO93jFC<D3";
	private string skillKey45 = "VC>VLDUJEI#jm";

	private string skillKey50 = "OF(U#ODEefw";
	private string skillKey51 = "V{E)(#_OFDP#";
	private string skillKey52 = "VD#)IR(#U)(UJDFS";
	private string skillKey53 = "_OQ)*WEDUSLK";
	private string skillKey54 = "@*#$)(R%k;2m";
	private string skillKey55 = "vai89u3(#U";

	private string skillKey60 = "f3o4%#$YPo";
	private string skillKey61 = "vD_)#21[gf";
	private string skillKey62 = "gv0i4[)(*#081";
	private string skillKey63 = "V{)#*U@!)(!";
	private string skillKey64 = "v_d+@#is@24";
	private string skillKey65 = "VSD:@POTo0";

	//nums

	private string trueKey0 = "nvuEY3**@71";
	/// <summary>
	/// A boolean field reads true when its token equals any of these six strings and false when it
	/// equals any of the six falseKey strings; any other token only logs a message.
	/// </summary>
	private string trueKey1 = "(f&673Kjd^%21";
	private string trueKey2 = ">Vri4Die3gf";
	private string trueKey3 = "difu38&#908374";
	private string trueKey4 = "VKvi8245rlkgC";
	private string trueKey5 = "v;kri4,dmvz";

	private string falseKey0 = "-4=_)9jemnc";
	private string falseKey1 = "+_430jlLeoij3";
	private string falseKey2 = "*Duf3i31jld";
	private string falseKey3 = "V_(E9r2jld";
	private string falseKey4 = "C}CPD)#j2mn";
	private string falseKey5 = "_VE(#_)#OIjf";

	private string blankKey0 = "SIDSWu294";
	/// <summary>
	/// Only the inventory fields accept these; a matching token means an empty slot and pushes
	/// nothing.
	/// </summary>
	private string blankKey1 = "VFDg72i435fn";
	private string blankKey2 = "bv.lzdf,grl35rm42";
	private string blankKey3 = "D<v.sdWE;r";
	private string blankKey4 = "CVC=23=-4?GVfk";
	private string blankKey5 = "VDPol32;";

	/// <summary>
	/// A numeric field is one token: a 10-character prefix equal to one of pointKey0 to pointKey4,
	/// then decimal digits, then a 12-character suffix equal to one of pointKey5 to pointKey9.
	/// </summary>
	private string pointKey0 = "Cvi3rj2998";
	private string pointKey1 = "23VCX,v42o";
	private string pointKey2 = "3C_-2=34'?";
	private string pointKey3 = "B>bfl,mt58";
	private string pointKey4 = "cvx9i430)C";

	private string pointKey5 = "82]c[v=4}{f4";
	private string pointKey6 = "77V?fd;.434R";
	private string pointKey7 = "7rWS_e=3$@?5";
	private string pointKey8 = "23vcpvz[-0re";
	private string pointKey9 = "41BD?Btly^*9";

	/// <summary>
	/// Runs before the first OnGUI, so fileLocation is set before the load button can be pressed.
	/// </summary>
	void Awake () {
		// This holds the 31 fields read from a save. The Split below replaces this array with one
		// sized to the file.
		saveData = new string[31];
		fileLocation = Application.dataPath;
	}

	/// <summary>
	/// Runs for each GUI event. Items drawn later in the method appear above earlier ones, which is
	/// why the message box, credit images and loading image come after the buttons.
	/// </summary>
	void OnGUI () {
		//background
		backgroundStyle.normal.background = backGround;
		// Drawn before the matrix changes, so it fills the real screen at any resolution.
		GUI.Label(new Rect(0,0,Screen.width,Screen.height),string.Empty,backgroundStyle);
		tempMatrix = GUI.matrix;
		// Scales both axes by height alone, so on a screen wider than the layout's proportions the
		// extra width is left empty on the right.
		GUI.matrix = Matrix4x4.TRS(new Vector3(0,0,0),Quaternion.identity, new Vector3(Screen.height/nativeVerticalResolution, Screen.height/nativeVerticalResolution,1));
		// Sizes are written as design size times 0.75; 630 by 70 becomes 472.5 by 52.5 in layout
		// units before the matrix scale.
		GUI.Label(new Rect(800, 750, 630*0.75f, 70*0.75f),copyright);
		// A new game gets a status instance with whatever values it is created with and switches
		// to scene index 2 at once, without the one-second wait the load path uses.
		if(GUI.Button(new Rect(1030,380,350 * 0.75f,100 * 0.75f),GUIContent.none,startButton) && enableClick) {
			GUI.matrix = tempMatrix;
			isLoading = true;
			audio.PlayOneShot(click);
			Instantiate(gameStatus);
			Application.LoadLevel(2);
		}
		
		//loadbutton
		if(GUI.Button(new Rect(950,470,350*0.75f,100*0.75f),GUIContent.none,loadButton) && enableClick) {
			try {

				//for loading of data

				StreamReader sr = File.OpenText(fileLocation + "/" + fileName);
				string file = sr.ReadToEnd();
				sr.Close();

				GUI.matrix = tempMatrix;
				isLoading = true;
				audio.PlayOneShot(click);
				// The status instance is created before any token is checked, so a later exception
				// leaves an instance that the catch block destroys through currStatus.
				Instantiate(gameStatus);

				// Looked up by name instead of keeping Instantiate's return value, so the first
				// object with this name in the scene is the one that receives the loaded values.
				currStatus = GameObject.Find("Status(Clone)");

				// Tokens are split on single spaces, so the file must hold 31 space-separated
				// fields (indices 0 to 30). A short file, or a token shorter than a numeric field
				// needs, throws inside this try and ends in the catch below.
				saveData = file.Split(" "[0]);

				//isTutorialCompleted
				if(saveData[0] == trueKey0 || saveData[0] == trueKey1 || saveData[0] == trueKey2 || saveData[0] == trueKey3 || saveData[0] == trueKey4 || saveData[0] == trueKey5) {
					currStatus.GetComponent<StatusScript>().tutCompleted = true;
				} else if(saveData[0] == falseKey0 || saveData[0] == falseKey1 || saveData[0] == falseKey2 || saveData[0] == falseKey3 || saveData[0] == falseKey4 || saveData[0] == falseKey5) {
					currStatus.GetComponent<StatusScript>().tutCompleted = false;
				} else {
					// A token in neither set only logs; the field keeps the value the new instance
					// already had and parsing moves on to the next token. The same rule holds for
					// each field below.
					Debug.Log("File corrupted!");
				}

				//stage1completed
				if(saveData[1] == trueKey0 || saveData[1] == trueKey1 || saveData[1] == trueKey2 || saveData[1] == trueKey3 || saveData[1] == trueKey4 || saveData[1] == trueKey5) {
					currStatus.GetComponent<StatusScript>().stage1Completed = true;
				} else if(saveData[1] == falseKey0 || saveData[1] == falseKey1 || saveData[1] == falseKey2 || saveData[1] == falseKey3 || saveData[1] == falseKey4 || saveData[1] == falseKey5) {
					currStatus.GetComponent<StatusScript>().stage1Completed = false;
				} else {
					Debug.Log("File corrupted!");
				}

				//stage2Completed
				if(saveData[2] == trueKey0 || saveData[2] == trueKey1 || saveData[2] == trueKey2 || saveData[2] == trueKey3 || saveData[2] == trueKey4 || saveData[2] == trueKey5) {
					currStatus.GetComponent<StatusScript>().stage2Completed = true;
				} else if(saveData[2] == falseKey0 || saveData[2] == falseKey1 || saveData[2] == falseKey2 || saveData[2] == falseKey3 || saveData[2] == falseKey4 || saveData[2] == falseKey5) {
					currStatus.GetComponent<StatusScript>().stage2Completed = false;
				} else {
					Debug.Log("File corrupted!");
				}

				//stage3Completed
				if(saveData[3] == trueKey0 || saveData[3] == trueKey1 || saveData[3] == trueKey2 || saveData[3] == trueKey3 || saveData[3] == trueKey4 || saveData[3] == trueKey5) {
					currStatus.GetComponent<StatusScript>().stage3Completed = true;
				} else if(saveData[3] == falseKey0 || saveData[3] == falseKey1 || saveData[3] == falseKey2 || saveData[3] == falseKey3 || saveData[3] == falseKey4 || saveData[3] == falseKey5) {
					currStatus.GetComponent<StatusScript>().stage3Completed = false;
				} else {
					Debug.Log("File corrupted!");
				}

				//currentStage
				if(saveData[4].Substring(0,10) == pointKey0 || saveData[4].Substring(0,10) == pointKey1 || saveData[4].Substring(0,10) == pointKey2 || saveData[4].Substring(0,10) == pointKey3 || saveData[4].Substring(0,10) == pointKey4) {
					if(saveData[4].Substring(saveData[4].Length - 12,12) == pointKey5 || saveData[4].Substring(saveData[4].Length - 12,12) == pointKey6 || saveData[4].Substring(saveData[4].Length - 12,12) == pointKey7 || saveData[4].Substring(saveData[4].Length - 12,12) == pointKey8 || saveData[4].Substring(saveData[4].Length - 12,12) == pointKey9) {
						// A number that parses as negative, such as "-4", only logs and leaves
						// currentStage unchanged.
						if(int.Parse(saveData[4].Substring(10,saveData[4].Length - 22)) >= 0) {
							currStatus.GetComponent<StatusScript>().currentStage = int.Parse(saveData[4].Substring(10,saveData[4].Length - 22));
						} else {
							Debug.Log("File corrupted!");
						}

					} else {
						Debug.Log("File corrupted!");
					}
				} else {
					Debug.Log("File corrupted!");
				}


				//Mainfirststart
				if(saveData[5] == trueKey0 || saveData[5] == trueKey1 || saveData[5] == trueKey2 || saveData[5] == trueKey3 || saveData[5] == trueKey4 || saveData[5] == trueKey5) {
					currStatus.GetComponent<StatusScript>().MainfirsStart = true;
				} else if(saveData[5] == falseKey0 || saveData[5] == falseKey1 || saveData[5] == falseKey2 || saveData[5] == falseKey3 || saveData[5] == falseKey4 || saveData[5] == falseKey5) {
					currStatus.GetComponent<StatusScript>().MainfirsStart = false;
				} else {
					Debug.Log("File corrupted!");
				}

				//Shopfirststart
				if(saveData[6] == trueKey0 || saveData[6] == trueKey1 || saveData[6] == trueKey2 || saveData[6] == trueKey3 || saveData[6] == trueKey4 || saveData[6] == trueKey5) {
					currStatus.GetComponent<StatusScript>().ShopfirsStart = true;
				} else if(saveData[6] == falseKey0 || saveData[6] == falseKey1 || saveData[6] == falseKey2 || saveData[6] == falseKey3 || saveData[6] == falseKey4 || saveData[6] == falseKey5) {
					currStatus.GetComponent<StatusScript>().ShopfirsStart = false;
				} else {
					Debug.Log("File corrupted!");
				}

				//Statusfirststart
				if(saveData[7] == trueKey0 || saveData[7] == trueKey1 || saveData[7] == trueKey2 || saveData[7] == trueKey3 || saveData[7] == trueKey4 || saveData[7] == trueKey5) {
					currStatus.GetComponent<StatusScript>().StatusfirsStart = true;
				} else if(saveData[7] == falseKey0 || saveData[7] == falseKey1 || saveData[7] == falseKey2 || saveData[7] == falseKey3 || saveData[7] == falseKey4 || saveData[7] == falseKey5) {
					currStatus.GetComponent<StatusScript>().StatusfirsStart = false;
				} else {
					Debug.Log("File corrupted!");
				}

				//skillAllocation
				for(int i = 0; i < 4; i++) {
					// Tokens 8 to 11 fill skillIndex slots 0 to 3 with a skill name, or with
					// "none" when the token is from group 6.
					if(saveData[i+8] == skillKey00 || saveData[i+8] == skillKey01 || saveData[i+8] == skillKey02 || saveData[i+8] == skillKey03 || saveData[i+8] == skillKey04 || saveData[i+8] == skillKey05) {
						currStatus.GetComponent<StatusScript>().skillIndex[i] = "skill_ChalkThrowing";
					} else if(saveData[i+8] == skillKey10 || saveData[i+8] == skillKey11 || saveData[i+8] == skillKey12 || saveData[i+8] == skillKey13 || saveData[i+8] == skillKey14 || saveData[i+8] == skillKey15) {
						currStatus.GetComponent<StatusScript>().skillIndex[i] = "skill_DoubleStrafe";
					} else if(saveData[i+8] == skillKey20 || saveData[i+8] == skillKey21 || saveData[i+8] == skillKey22 || saveData[i+8] == skillKey23 || saveData[i+8] == skillKey24 || saveData[i+8] == skillKey25) {
						currStatus.GetComponent<StatusScript>().skillIndex[i] = "skill_DecadeStrafe";
					} else if(saveData[i+8] == skillKey30 || saveData[i+8] == skillKey31 || saveData[i+8] == skillKey32 || saveData[i+8] == skillKey33 || saveData[i+8] == skillKey34 || saveData[i+8] == skillKey35) {
						currStatus.GetComponent<StatusScript>().skillIndex[i] = "skill_MomentaryBlow";
					} else if(saveData[i+8] == skillKey40 || saveData[i+8] == skillKey41 || saveData[i+8] == skillKey42 || saveData[i+8] == skillKey43 || saveData[i+8] == skillKey44 || saveData[i+8] == skillKey45) {
						currStatus.GetComponent<StatusScript>().skillIndex[i] = "skill_SpreadImpact";
					} else if(saveData[i+8] == skillKey50 || saveData[i+8] == skillKey51 || saveData[i+8] == skillKey52 || saveData[i+8] == skillKey53 || saveData[i+8] == skillKey54 || saveData[i+8] == skillKey55) {
						currStatus.GetComponent<StatusScript>().skillIndex[i] = "skill_EraserGrenade";
					} else if(saveData[i+8] == skillKey60 || saveData[i+8] == skillKey61 || saveData[i+8] == skillKey62 || saveData[i+8] == skillKey63 || saveData[i+8] == skillKey64 || saveData[i+8] == skillKey65) {
						currStatus.GetComponent<StatusScript>().skillIndex[i] = "none";
					} else {
						// An unmatched token leaves that slot's existing name in place.
						Debug.Log("File corrupted!");
					}
				}

				//inventory

				currStatus.GetComponent<StatusScript>().inventory.Clear();

				// The inventory was cleared just above, so these pushes replace its contents.
				// Tokens 12 to 16 are pushed in slot order, and blank tokens push nothing, so it
				// can end with fewer than five entries.
				for(int i = 0; i < 5; i++) {
					if(saveData[i+12] == skillKey00 || saveData[i+12] == skillKey01 || saveData[i+12] == skillKey02 || saveData[i+12] == skillKey03 || saveData[i+12] == skillKey04 || saveData[i+12] == skillKey05) {
						currStatus.GetComponent<StatusScript>().inventory.Push("skill_ChalkThrowing");
					} else if(saveData[i+12] == skillKey10 || saveData[i+12] == skillKey11 || saveData[i+12] == skillKey12 || saveData[i+12] == skillKey13 || saveData[i+12] == skillKey14 || saveData[i+12] == skillKey15) {
						currStatus.GetComponent<StatusScript>().inventory.Push("skill_DoubleStrafe");
					} else if(saveData[i+12] == skillKey20 || saveData[i+12] == skillKey21 || saveData[i+12] == skillKey22 || saveData[i+12] == skillKey23 || saveData[i+12] == skillKey24 || saveData[i+12] == skillKey25) {
						currStatus.GetComponent<StatusScript>().inventory.Push("skill_DecadeStrafe");
					} else if(saveData[i+12] == skillKey30 || saveData[i+12] == skillKey31 || saveData[i+12] == skillKey32 || saveData[i+12] == skillKey33 || saveData[i+12] == skillKey34 || saveData[i+12] == skillKey35) {
						currStatus.GetComponent<StatusScript>().inventory.Push("skill_MomentaryBlow");
					} else if(saveData[i+12] == skillKey40 || saveData[i+12] == skillKey41 || saveData[i+12] == skillKey42 || saveData[i+12] == skillKey43 || saveData[i+12] == skillKey44 || saveData[i+12] == skillKey45) {
						currStatus.GetComponent<StatusScript>().inventory.Push("skill_SpreadImpact");
					} else if(saveData[i+12] == skillKey50 || saveData[i+12] == skillKey51 || saveData[i+12] == skillKey52 || saveData[i+12] == skillKey53 || saveData[i+12] == skillKey54 || saveData[i+12] == skillKey55) {
						currStatus.GetComponent<StatusScript>().inventory.Push("skill_EraserGrenade");
				} else if(saveData[i+12] != blankKey0 && saveData[i+12] != blankKey1 && saveData[i+12] != blankKey2 && saveData[i+12] != blankKey3 && saveData[i+12] != blankKey4 && saveData[i+12] != blankKey5) {
						Debug.Log("File corrupted!");
					}
				}

				//skillSoldstate

				for(int i = 0; i < 5; i++) {
					// Tokens 17 to 21 set skillIsSold entries 0 to 4 with the same true and false
					// sets as the other flags.
					if(saveData[i+17] == trueKey0 || saveData[i+17] == trueKey1 || saveData[i+17] == trueKey2 || saveData[i+17] == trueKey3 || saveData[i+17] == trueKey4 || saveData[i+17] == trueKey5) {
						currStatus.GetComponent<StatusScript>().skillIsSold[i] = true;
					} else if(saveData[i+17] == falseKey0 || saveData[i+17] == falseKey1 || saveData[i+17] == falseKey2 || saveData[i+17] == falseKey3 || saveData[i+17] == falseKey4 || saveData[i+17] == falseKey5) {
						currStatus.GetComponent<StatusScript>().skillIsSold[i] = false;
					} else {
						Debug.Log("File corrupted!");
					}
				}

				// Points span tokens 22 to 27. Each token's prefix and suffix are checked in turn,
				// and points are written only when all twelve checks and the sign check pass; the
				// first failing check logs once and points keep their old value.
				if(saveData[22].Substring(0,10) == pointKey0 || saveData[22].Substring(0,10) == pointKey1 || saveData[22].Substring(0,10) == pointKey2 || saveData[22].Substring(0,10) == pointKey3 || saveData[22].Substring(0,10) == pointKey4) {
					if(saveData[22].Substring(saveData[22].Length - 12,12) == pointKey5 || saveData[22].Substring(saveData[22].Length - 12,12) == pointKey6 || saveData[22].Substring(saveData[22].Length - 12,12) == pointKey7 || saveData[22].Substring(saveData[22].Length - 12,12) == pointKey8 || saveData[22].Substring(saveData[22].Length - 12,12) == pointKey9) {
						if(saveData[23].Substring(0,10) == pointKey0 || saveData[23].Substring(0,10) == pointKey1 || saveData[23].Substring(0,10) == pointKey2 || saveData[23].Substring(0,10) == pointKey3 || saveData[23].Substring(0,10) == pointKey4) {
							if(saveData[23].Substring(saveData[23].Length - 12,12) == pointKey5 || saveData[23].Substring(saveData[23].Length - 12,12) == pointKey6 || saveData[23].Substring(saveData[23].Length - 12,12) == pointKey7 || saveData[23].Substring(saveData[23].Length - 12,12) == pointKey8 || saveData[23].Substring(saveData[23].Length - 12,12) == pointKey9) {
								if(saveData[24].Substring(0,10) == pointKey0 || saveData[24].Substring(0,10) == pointKey1 || saveData[24].Substring(0,10) == pointKey2 || saveData[24].Substring(0,10) == pointKey3 || saveData[24].Substring(0,10) == pointKey4) {
									if(saveData[24].Substring(saveData[24].Length - 12,12) == pointKey5 || saveData[24].Substring(saveData[24].Length - 12,12) == pointKey6 || saveData[24].Substring(saveData[24].Length - 12,12) == pointKey7 || saveData[24].Substring(saveData[24].Length - 12,12) == pointKey8 || saveData[24].Substring(saveData[24].Length - 12,12) == pointKey9) {
										if(saveData[25].Substring(0,10) == pointKey0 || saveData[25].Substring(0,10) == pointKey1 || saveData[25].Substring(0,10) == pointKey2 || saveData[25].Substring(0,10) == pointKey3 || saveData[25].Substring(0,10) == pointKey4) {
											if(saveData[25].Substring(saveData[25].Length - 12,12) == pointKey5 || saveData[25].Substring(saveData[25].Length - 12,12) == pointKey6 || saveData[25].Substring(saveData[25].Length - 12,12) == pointKey7 || saveData[25].Substring(saveData[25].Length - 12,12) == pointKey8 || saveData[25].Substring(saveData[25].Length - 12,12) == pointKey9) {
												if(saveData[26].Substring(0,10) == pointKey0 || saveData[26].Substring(0,10) == pointKey1 || saveData[26].Substring(0,10) == pointKey2 || saveData[26].Substring(0,10) == pointKey3 || saveData[26].Substring(0,10) == pointKey4) {
													if(saveData[26].Substring(saveData[26].Length - 12,12) == pointKey5 || saveData[26].Substring(saveData[26].Length - 12,12) == pointKey6 || saveData[26].Substring(saveData[26].Length - 12,12) == pointKey7 || saveData[26].Substring(saveData[26].Length - 12,12) == pointKey8 || saveData[26].Substring(saveData[26].Length - 12,12) == pointKey9) {
														if(saveData[27].Substring(0,10) == pointKey0 || saveData[27].Substring(0,10) == pointKey1 || saveData[27].Substring(0,10) == pointKey2 || saveData[27].Substring(0,10) == pointKey3 || saveData[27].Substring(0,10) == pointKey4) {
															if(saveData[27].Substring(saveData[27].Length - 12,12) == pointKey5 || saveData[27].Substring(saveData[27].Length - 12,12) == pointKey6 || saveData[27].Substring(saveData[27].Length - 12,12) == pointKey7 || saveData[27].Substring(saveData[27].Length - 12,12) == pointKey8 || saveData[27].Substring(saveData[27].Length - 12,12) == pointKey9) {
																// Every one of the six numbers must parse and be
																// non-negative; a parse failure in any of them
																// throws into the catch block instead of logging.
																if(int.Parse(saveData[22].Substring(10,saveData[22].Length - 22)) >= 0 && int.Parse(saveData[23].Substring(10,saveData[23].Length - 22)) >= 0 && int.Parse(saveData[24].Substring(10,saveData[24].Length - 22)) >= 0 && int.Parse(saveData[25].Substring(10,saveData[25].Length - 22)) >= 0 && int.Parse(saveData[26].Substring(10,saveData[26].Length - 22)) >= 0 && int.Parse(saveData[27].Substring(10,saveData[27].Length - 22)) >= 0) {
																	//loading points
																	String TempPoints = (int.Parse(saveData[22].Substring(10,saveData[22].Length - 22)) - 6).ToString() + (int.Parse(saveData[23].Substring(10,saveData[23].Length - 22)) - 5).ToString() + (int.Parse(saveData[24].Substring(10,saveData[24].Length - 22)) - 4).ToString() + (int.Parse(saveData[25].Substring(10,saveData[25].Length - 22)) - 3).ToString() + (int.Parse(saveData[26].Substring(10,saveData[26].Length - 22)) - 2).ToString() + (int.Parse(saveData[27].Substring(10,saveData[27].Length - 22)) - 1).ToString();
																	// Each number minus its own offset (6, 5, 4, 3, 2, 1
																	// for tokens 22 to 27) is turned to text, the six
																	// texts are joined, and the result is parsed. For
																	// example, 6, 5, 4, 4, 2, 1 give "0", "0", "0", "1",
																	// "0", "0", so "000100" parses to 100. A part can
																	// have more than one digit, as 18 - 6 gives "12". A
																	// negative part after the first, or a joined text
																	// beyond the int range, makes int.Parse throw into
																	// the catch block.
																	currStatus.GetComponent<StatusScript>().points = int.Parse(TempPoints);

																} else {
																	Debug.Log("File corrupted!");
																}
															} else {
																Debug.Log("File corrupted!");
															}
														} else {
															Debug.Log("File corrupted!");
														}
													} else {
														Debug.Log("File corrupted!");
													}
												} else {
													Debug.Log("File corrupted!");
												}
											} else {
												Debug.Log("File corrupted!");
											}
										} else {
											Debug.Log("File corrupted!");
										}
									} else {
										Debug.Log("File corrupted!");
									}
								} else {
									Debug.Log("File corrupted!");
								}
							} else {
								Debug.Log("File corrupted!");
							}
						} else {
							Debug.Log("File corrupted!");
						}
					} else {
						Debug.Log("File corrupted!");
					}
				} else {
					Debug.Log("File corrupted!");
				}

				//Reportfirststart
				if(saveData[28] == trueKey0 || saveData[28] == trueKey1 || saveData[28] == trueKey2 || saveData[28] == trueKey3 || saveData[28] == trueKey4 || saveData[28] == trueKey5) {
					// Tokens 28 to 30 follow the points block and use the same true and false sets
					// as tokens 0 to 7.
					currStatus.GetComponent<StatusScript>().ReportfirsStart = true;
				} else if(saveData[28] == falseKey0 || saveData[28] == falseKey1 || saveData[28] == falseKey2 || saveData[28] == falseKey3 || saveData[28] == falseKey4 || saveData[28] == falseKey5) {
					currStatus.GetComponent<StatusScript>().ReportfirsStart = false;
				} else {
					Debug.Log("File corrupted!");
				}

				//stage4Completed
				if(saveData[29] == trueKey0 || saveData[29] == trueKey1 || saveData[29] == trueKey2 || saveData[29] == trueKey3 || saveData[29] == trueKey4 || saveData[29] == trueKey5) {
					currStatus.GetComponent<StatusScript>().stage4Completed = true;
				} else if(saveData[29] == falseKey0 || saveData[29] == falseKey1 || saveData[29] == falseKey2 || saveData[29] == falseKey3 || saveData[29] == falseKey4 || saveData[29] == falseKey5) {
					currStatus.GetComponent<StatusScript>().stage4Completed = false;
				} else {
					Debug.Log("File corrupted!");
				}

				//stage5Completed
				if(saveData[30] == trueKey0 || saveData[30] == trueKey1 || saveData[30] == trueKey2 || saveData[30] == trueKey3 || saveData[30] == trueKey4 || saveData[30] == trueKey5) {
					currStatus.GetComponent<StatusScript>().stage5Completed = true;
				} else if(saveData[30] == falseKey0 || saveData[30] == falseKey1 || saveData[30] == falseKey2 || saveData[30] == falseKey3 || saveData[30] == falseKey4 || saveData[30] == falseKey5) {
					currStatus.GetComponent<StatusScript>().stage5Completed = false;
				} else {
					Debug.Log("File corrupted!");
				}

				// Reached whenever no exception was thrown, even when some fields only logged a
				// mismatch and were left unchanged.
				Debug.Log("File loaded.");

				// The buttons stay blocked through the loading wait, so no second status or load starts.
				enableClick = false;
				// The scene changes after a one-second wait, with isLoading keeping the loading
				// image on screen meanwhile.
				StartCoroutine(loadLevel(2));
			}	//try unsuccessful and file not found
			catch (Exception) {
				Debug.Log("File not found.");
				Destroy(currStatus);
				// Clearing isLoading removes the loading image, and noFile makes the message box
				// appear from the same pass onward.
				isLoading = false;
				noFile = true;
			}
			
			
		}
		
		//creditbutton
		if(GUI.Button(new Rect(1010,560,350 * 0.75f,100 * 0.75f),GUIContent.none,creditButton) && enableClick) {
			audio.PlayOneShot(click);
			creditClicked = true;
		}
		
		//exitbutton
		if(GUI.Button(new Rect(950,650,350 * 0.75f,100 * 0.75f),GUIContent.none,exitButton) && enableClick) {
			audio.PlayOneShot(click);
			// Application.Quit has no effect when running in the editor.
			Application.Quit();
		}

		// Not gated by enableClick, since this block turns it off itself on every pass while the
		// box is open; only the OK button below turns it back on.
		if(noFile) {
			enableClick = false;
			// The dimmed backdrop is drawn at 70 percent alpha in raw screen pixels, then alpha
			// and scale are restored so the message and OK button are opaque and placed in layout
			// units.
			GUI.color = new Color(GUI.color.r, GUI.color.g, GUI.color.b, 0.7f);
			GUI.matrix = tempMatrix;
			GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height), messageBackground, ScaleMode.StretchToFill, true, 0);

			GUI.color = new Color(GUI.color.r, GUI.color.g, GUI.color.b, 1f);
			GUI.matrix = Matrix4x4.TRS(new Vector3(0,0,0),Quaternion.identity, new Vector3(Screen.height/nativeVerticalResolution, Screen.height/nativeVerticalResolution,1));
			GUI.Label(new Rect(350,300,600,220), noFileGUI);
			if(GUI.Button(new Rect(580,430,105,42),GUIContent.none,okButton)) {
				audio.PlayOneShot(click);
				enableClick = true;
				noFile = false;
			}

		}

		// The image's alpha follows tutorialFadeIn. A key press is only taken once the image is
		// fully opaque; it then hides this image, shows the sources image in the same pass
		// starting from alpha 0, and starts the brief cursor lock.
		if(creditClicked) {
			GUI.matrix = tempMatrix;
			var creditRect = new Rect(0,0,Screen.width,Screen.height);
			GUI.color = new Color(GUI.color.r, GUI.color.g, GUI.color.b, tutorialFadeIn);
			GUI.DrawTexture(creditRect,credit, ScaleMode.ScaleAndCrop, true, 0);
			// GUI.color.a was just set from tutorialFadeIn, so this tests how far the fade has
			// gone.
			if(GUI.color.a < 1)
				tutorialFadeIn += Time.deltaTime;
			else if(Input.anyKeyDown) {
				tutorialFadeIn = 0;
				creditClicked = false;
				StartCoroutine(WaitForAWhile());
				sourceClicked = true;
			}
		}
		
		// Shown only after the credit image has been closed; closing this one returns to the plain
		// menu.
		if(sourceClicked) {
			GUI.matrix = tempMatrix;
			var sourcesRect = new Rect(0,0,Screen.width,Screen.height);
			GUI.color = new Color(GUI.color.r, GUI.color.g, GUI.color.b, tutorialFadeIn);
			GUI.DrawTexture(sourcesRect, sources, ScaleMode.ScaleAndCrop, true, 0);
			if(GUI.color.a < 1)
				tutorialFadeIn += Time.deltaTime;
			else if(Input.anyKeyDown) {
				tutorialFadeIn = 0;
				sourceClicked = false;
				StartCoroutine(WaitForAWhile());
			}
		}

		//loading screen
		if(isLoading) {
			GUI.matrix = tempMatrix;
			loadingBackground.normal.background = loadingScreen;
			GUI.Label(new Rect(0,0,Screen.width,Screen.height),string.Empty,loadingBackground);
		}
		
		
	}//OnGUI

	/// <summary>
	/// Locks the cursor for 0.3 seconds and then releases it. Being a coroutine, OnGUI keeps
	/// running during the wait, and if two runs overlap, the first to finish unlocks the cursor.
	/// </summary>
	IEnumerator WaitForAWhile() {
		Screen.lockCursor = true;
		yield return new WaitForSeconds(0.3f);
		Screen.lockCursor = false;
	}

	/// <summary>
	/// WaitForSeconds counts scaled time, so the scene loads one second after the call only while
	/// Time.timeScale is 1.
	/// </summary>
	IEnumerator loadLevel(int lvlNum) {

		yield return new WaitForSeconds(1f);	//loadscreen time
		Application.LoadLevel(lvlNum);

	}
}
