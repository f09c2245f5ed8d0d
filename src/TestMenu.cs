/*
 * Keeps the textures, GUI styles, sounds, selection flags and private key strings of a partial
 * menu component, and runs its lifecycle setup. Awake wires two background textures into their
 * GUIStyles and prepares the save buffer and folder. Start sets guiStatus to "Main" and, when a
 * scene object named "Status(Clone)" exists, copies four first-start flags from its StatusScript.
 * Update repeats that copy every frame so the fields follow StatusScript. It also gathers typed
 * letters into cheatPoint and, when they spell "addpoint", grants 100000 points through
 * StatusScript.AddPoints. Because of ExecuteInEditMode these methods also run in the editor.
 */
using System;
using UnityEngine;

[Serializable]
[ExecuteInEditMode]
public partial class TestMenu : MonoBehaviour
{
	public float nativeVerticalResolution = 1024;
	
	/// <summary>
	/// Found by name in Start; it stays null when no such object exists, and then Update returns at
	/// once.
	/// </summary>
	public GameObject gameStatus;
	
	/// <summary>
	/// These four mirror StatusScript's first-start flags; Start and Update overwrite them, so
	/// values typed in the inspector don't last once the status object is found.
	/// </summary>
	public bool mainFirstStart;
	public bool shopFirstStart;
	public bool statusFirstStart;
	public bool reportFirstStart;

	public bool canClick = false;
	
	//Texture for tutorial
	public Texture2D mainTut;
	public Texture2D shopTut;
	public Texture2D statusTut;
	public Texture2D reportTut;

	//Menu GUI stuffs
	public Texture2D menuBackGround;
	public GUIStyle menuBackGroundStyle = new GUIStyle();
	public Texture2D backGround;
	public GUIStyle guiSkin_Main;
	public GUIStyle guiSkin_Shop;
	public GUIStyle guiSkin_Status;
	public GUIStyle guiSkin_Report;
	
	//Buy/additional Buttons

	public GUIStyle buyButtonStyle;
	public GUIStyle detailsButtonStyle;
	public GUIStyle equipButtonStyle;
	
	public GUIStyle characterStyle;
	public GUIStyle characterStyle2;
	public GUIStyle characterStyle3;	
	public GUIStyle statusEmptySlot;
	public GUIStyle statusSeleSlot;
	//Start Game/ Save Game/Load Game buttons
	public GUIStyle startGameButton;
	public GUIStyle saveGameButton;
	public GUIStyle loadGameButton;

	public GUIStyle statusSlot_DoubleStrafe;
	public GUIStyle statusSlot_ChalkThrowing;
	public GUIStyle statusSlot_DecadeStrafe;
	public GUIStyle statusSlot_MomentaryBlow;
	public GUIStyle statusSlot_SpreadImpact;
	public GUIStyle statusSlot_EraserGrenade;
	
	public GUIStyle tempGUIStyle;

	//TEXTURES [Layered Window]

	public Texture2D LW_Main;
	public Texture2D LW_Shop;
	public Texture2D LW_Status;
	public Texture2D LW_Report;

	//Main Menu
	public GUIStyle Main_Tutoral;
	public GUIStyle Main_Stage1;
	public GUIStyle Main_Stage2;
	public GUIStyle Main_Stage3;
	public GUIStyle Main_Stage4;
	public GUIStyle Main_Stage5;
	public Texture2D Main_Tutoral_Label;
	public Texture2D Main_Stage1_Label;
	public Texture2D Main_Stage2_Label;
	public Texture2D Main_Stage3_Label;
	public Texture2D Main_Stage4_Label;
	public Texture2D Main_Stage5_Label;
	public Texture2D Main_tutorialDes;
	public Texture2D Main_stage1Des;
	public Texture2D Main_stage2Des;
	public Texture2D Main_stage3Des;
	public Texture2D Main_stage4Des;
	public Texture2D Main_stage5Des;

	public int selectedStage = -1;

	//ReportMenu
	public GUIStyle Report_Character;
	public GUIStyle Report_Revision;
	public GUIStyle Report_Character_Lucy;
	public GUIStyle Report_Character_Colin;
	public GUIStyle Report_Character_Brock;
	public GUIStyle Report_Revision_Main;
	public GUIStyle Report_Revision_Shop;
	public GUIStyle Report_Revision_Status;
	public GUIStyle Report_Revision_Report;
  	public Texture2D Report_Character_Label;
 	public Texture2D Report_Revision_Label;
  	public Texture2D Report_Character_Lucy_Label;
 	public Texture2D Report_Character_Colin_Label;
  	public Texture2D Report_Character_Brock_Label;

  	public Texture2D Report_Description_Lucy;
	public Texture2D Report_Description_Colin;
	public Texture2D Report_Description_Brock;

  	
  	public bool isCharSelected = false;
	public bool isRevSelected = false;
	public bool isCharLucySelected = false;
	public bool isCharBrockSelected = false;
	public bool isCharColinSelected = false;
	public bool isTutSelected = false;
	
	public bool tutMain = false;
	public bool tutShop = false;
	public bool tutStatus = false;
	public bool tutReport = false;

   //Audio

	public AudioClip cursurSound1;
	public AudioClip coin;
	public AudioClip slot;
	public AudioClip equip;
	public AudioClip error;

	//SkillTextures
	public Texture2D skill_ChalkThrowing;
	public Texture2D skill_ChalkThrowing_sold;
	public Texture2D tempTexture;
	
	public Texture2D skill_DoubleStrafe;
	public Texture2D skill_DoubleStrafe_sele;
	public Texture2D skill_DoubleStrafe_sold;
	
	public Texture2D skill_DecadeStrafe;
	public Texture2D skill_DecadeStrafe_sele;
	public Texture2D skill_DecadeStrafe_sold;
	
	public Texture2D skill_MomentaryBlow;
	public Texture2D skill_MomentaryBlow_sele;
	public Texture2D skill_MomentaryBlow_sold;
	
	public Texture2D skill_SpreadImpact;
	public Texture2D skill_SpreadImpact_sele;
	public Texture2D skill_SpreadImpact_sold;
	
	public Texture2D skill_EraserGrenade;
	public Texture2D skill_EraserGrenade_sele;
	public Texture2D skill_EraserGrenade_sold;
	
	//Messageboard
	public GUIStyle yesButton;
	public GUIStyle noButton;
	public GUIStyle okButton;
	
	public Texture2D equipMessageGUI;
	public Texture2D gameSavedGUI;
	public Texture2D noFileGUI;
	public Texture2D messageBackground;
	
	//enable click
	private bool equipMessage = false;
	private bool gameSaved = false;
	private bool noFile = false;
	private bool enableClick = true;
	
	//skill descriptions
	public Texture2D description_Double;
	public Texture2D description_Decade;
	public Texture2D description_Momen;
	public Texture2D description_Spread;
	public Texture2D description_Eraser;
	public Texture2D description_ErrorPic;

	public bool decadeStrafeIsSele = false;
	/// <summary>
	/// UnityScript array of five boxed bools, all false at start; an entry reads back as object and
	/// must be cast to bool before use.
	/// </summary>
	public UnityScript.Lang.Array skillIsSele = new UnityScript.Lang.Array(new object[] {
								false, false, false, false, false });

	public bool buttonSlot1Sellected = false;
	public bool buttonSlot2Sellected = false;
	public bool buttonSlot3Sellected = false;
	public bool buttonSlot4Sellected = false;

	public int description = -1;	
	public int selectedSkillSlot = 2;
	
	public Texture2D buttonBuy;
	public Texture2D buttonBuy_Glow;
	
	public Texture2D loadingScreen;
	public Texture2D mainTick;
	
	//button adjustments
	public Vector2 mainButtonOffSet = new Vector2(15, 20);
	public Vector2 shopButtonOffSet = new Vector2(190, 20);
	public Vector2 statusButtonOffSet = new Vector2(360, 20);
	public Vector2 reportButtonOffSet = new Vector2(530, 20);
	
	//ScrollView
	public Vector2 scrollViewVector = Vector2.zero;
	public string innerText = "I am inside the ScrollView";
	public int inventoryNum;
	
	//Global Varaibles
	public bool isLoading = false;
	public GUIStyle loadingBackground = new GUIStyle();
	public string guiStatus;
	
	//MonoScript
	public static StatusScript status;

	//tempMatrix
	public Matrix4x4 tempGUIMatrix;
	
	//File Directory
	private string fileLocation;
	/// <summary>
	/// Combined with fileLocation, which Awake sets to Application.dataPath.
	/// </summary>
	private string fileName = "Save.kfs";

	//Save data of whole score
	private string[] saveData;
	private string allData;
	
	//Writing key
	private string skillKey00 = "Di^=3Emckg";
	private string skillKey01 = "*&ghdyEYTd6";
	private string skillKey02 = "NCNDJ8371(";
	private string skillKey03 = ":/LDieuy3";
	private string skillKey04 = "@1eVkru3#";
	private string skillKey05 = "!|]D<>vLE?";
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
	
	private string trueKey0 = "nvuEY3**@71";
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
	private string blankKey1 = "VFDg72i435fn";
	private string blankKey2 = "bv.lzdf,grl35rm42";
	private string blankKey3 = "D<v.sdWE;r";
	private string blankKey4 = "CVC=23=-4?GVfk";
	private string blankKey5 = "VDPol32;";
	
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
	/// Letters typed so far toward the cheat word; Update clears it on Escape or on a match.
	/// </summary>
	public string cheatPoint = string.Empty;
	
	public TestMenu()
	{
		tempTexture = skill_ChalkThrowing;
	}
	
	public void Awake()
	{
		// GUIStyle.normal.background is drawn behind a style's content, so these two styles show
		// the menu and loading textures; an unassigned texture leaves the background empty.
		menuBackGroundStyle.normal.background = menuBackGround;
		loadingBackground.normal.background = loadingScreen;
		// Room for 31 save entries, allocated in Awake, which Unity calls before Start.
		saveData = new string[31];
		// Application.dataPath depends on the platform; in the editor it is the project's Assets
		// folder.
		fileLocation = Application.dataPath;
	}
	
	public void Start()
	{
		// Each Start begins on "Main", whatever guiStatus held in the inspector.
		guiStatus = "Main";

		// Depends on an object named exactly "Status(Clone)" existing when Start runs. In edit mode
		// none exists, so gameStatus stays null, and Start and Update read no flags.
		gameStatus = GameObject.Find("Status(Clone)");
		// Unity's bool conversion of a GameObject is false both for null and for a destroyed
		// object, so either case stops here.
		if(!gameStatus) return;
		// The found object must carry a StatusScript: GetComponent returns null otherwise, and
		// reading the flag then throws.
		mainFirstStart = gameStatus.GetComponent<StatusScript>().MainfirsStart;
		shopFirstStart = gameStatus.GetComponent<StatusScript>().ShopfirsStart;
		statusFirstStart = gameStatus.GetComponent<StatusScript>().StatusfirsStart;
		reportFirstStart = gameStatus.GetComponent<StatusScript>().ReportfirsStart;
	}

	public float tutorialFadeIn = 0;
	
	public void Update()
	{
		// Checked again every frame, so if the status object is destroyed later, Update stops
		// using it.
		if(!gameStatus) return;
		// Copied every frame so any change StatusScript makes to these flags shows up here by the
		// next Update.
		mainFirstStart = gameStatus.GetComponent<StatusScript>().MainfirsStart;
		shopFirstStart = gameStatus.GetComponent<StatusScript>().ShopfirsStart;
		statusFirstStart = gameStatus.GetComponent<StatusScript>().StatusfirsStart;
		reportFirstStart = gameStatus.GetComponent<StatusScript>().ReportfirsStart;

		// Escape discards a partial entry so typing can start over, which is also the only way out
		// after eight wrong letters fill the buffer.
		if(Input.GetKeyDown(KeyCode.Escape)) {
			cheatPoint = string.Empty;
		}
		
		// Only seven letters count, and the buffer stops at eight, the length of "addpoint". For
		// example, typing a, x, d leaves "ad", because x is ignored. Keys pressed in the same
		// frame append in the fixed order a, d, p, o, i, n, t, so pressing them together can
		// scramble the word.
		if(cheatPoint.Length < 8) {
		if(Input.GetKeyDown(KeyCode.A))
			cheatPoint += "a";
		if(Input.GetKeyDown(KeyCode.D))
			cheatPoint += "d";
		if(Input.GetKeyDown(KeyCode.P))
			cheatPoint += "p";
		if(Input.GetKeyDown(KeyCode.O))
			cheatPoint += "o";
		if(Input.GetKeyDown(KeyCode.I))
			cheatPoint += "i";
		if(Input.GetKeyDown(KeyCode.N))
			cheatPoint += "n";
		if(Input.GetKeyDown(KeyCode.T))
			cheatPoint += "t";
		}
		
		// The buffer is cleared before the grant, so one full entry adds 100000 points exactly
		// once.
		if(cheatPoint == "addpoint" ) {
			cheatPoint = string.Empty;
			gameStatus.GetComponent<StatusScript>().AddPoints(100000);
		}
	}
}
