/*
 * Draws a four-screen menu (Main, Shop, Status, Report) with Unity's immediate-mode GUI, choosing
 * the screen from the string guiStatus on each OnGUI pass. Points, inventory, skill slots and sold
 * flags live on a StatusScript found on the object tagged Status; OnGUI reads it every frame, and
 * buying and equipping write to it. Awake and Start make sure such an object exists, and OnGUI
 * draws nothing until gameStatus has been found. Click animations are coroutines started on every
 * frame while a click flag is set, with a once-flag so only the first start does any work; they
 * change shared style, description, slot and skillIsSele fields that OnGUI reads on later frames.
 */
using UnityEngine;
using System.Collections;
using Boo.Lang;
using UnityScript.Lang;

[System.Serializable]
[ExecuteInEditMode]
public class tutMenu : MonoBehaviour {
	/// <summary>
	/// Screen height the layout coordinates are written for; OnGUI scales every rectangle by
	/// Screen.height divided by this value.
	/// </summary>
	public float nativeVerticalResolution = 800.0f;
	public GameObject gameStatus;
	
	public Texture2D menuBackGround;
	public GUIStyle menuBackGroundStyle = new GUIStyle();
	
	public Texture2D backGround;
	
	public GUIStyle guiSkin_Main;
	public GUIStyle guiSkin_Shop;
	public GUIStyle guiSkin_Status;
	public GUIStyle guiSkin_Report;
	
	public GUIStyle buyButtonStyle;
	public GUIStyle detailsButtonStyle;
	public GUIStyle equipButtonStyle;
	
	public GUIStyle characterStyle;
	public GUIStyle characterStyle2;
	public GUIStyle characterStyle3;
	
	public GUIStyle statusEmptySlot;
	public GUIStyle statusSeleSlot;
	
	public GUIStyle startGameButton;
	
	public GUIStyle statusSlot_DoubleStrafe;
	public GUIStyle statusSlot_ChalkThrowing;
	public GUIStyle statusSlot_DecadeStrafe;
	public GUIStyle statusSlot_MomentaryBlow;
	public GUIStyle statusSlot_SpreadImpact;
	public GUIStyle statusSlot_EraserGrenade;
	
		
	public GUIStyle tempGUIStyle;
	
	public Texture2D LW_Main;
	public Texture2D LW_Shop;
	public Texture2D LW_Status;
	public Texture2D LW_Report;

// For Tutorial Menu
	public GUIStyle Main_Tutoral;
	public GUIStyle Main_Stage1;
	
	public Texture2D Main_Tutoral_Label;
	public Texture2D Main_Stage1_Label;
	
	public Texture2D Main_tutorialDes;
	public Texture2D Main_stage1Des;
	
	/// <summary>
	/// Chosen stage on the Main screen: -1 means none, 0 the tutorial and 1 stage one, which also
	/// picks the description texture shown there.
	/// </summary>
	public int selectedStage = -1;
	
	
	public AudioClip cursurSound1;
	public AudioClip coin;
	public AudioClip slot;
	public AudioClip equip;
	
	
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
	
	public Texture2D description_Double;
	public Texture2D description_Decade;
	public Texture2D description_Momen;
	public Texture2D description_Spread;
	public Texture2D description_Eraser;
	
	
// For Status Menu (Selecting Skill Conditions)
	public bool decadeStrafeIsSele = false;
	/// <summary>
	/// Five flags in which exactly one entry is set true; the Main, Status and Report screens reset
	/// it to index 0 on every frame, and detailsButtonChange moves it to index 1.
	/// </summary>
	public Array skillIsSele = new Array(new object[] { false, false, false, false, false });

	public bool buttonSlot1Sellected = false;
	public bool buttonSlot2Sellected = false;
	public bool buttonSlot3Sellected = false;
	public bool buttonSlot4Sellected = false;
	
	/// <summary>
	/// Index of the skill description drawn under the shop list, 0 to 4; -1 shows none. Leaving the
	/// Shop screen sets it back to -1.
	/// </summary>
	public int description = -1;
	
	/// <summary>
	/// Skill slot being edited on the Status screen, 0 to 3, or -1 when none is chosen. Main, Shop
	/// and Report set it to -1 on every frame, so within this class the Status screen always opens
	/// with no slot chosen.
	/// </summary>
	public int selectedSkillSlot = 2;
	
	public Texture2D buttonBuy;
	public Texture2D buttonBuy_Glow;
	
	
	public Vector2 mainButtonOffSet = new Vector2(15,20);
	public Vector2 shopButtonOffSet = new Vector2(190,20);
	public Vector2 statusButtonOffSet = new Vector2(360,20);
	public Vector2 reportButtonOffSet = new Vector2(530,20);
	public Vector2 scrollViewVector = Vector2.zero;
	public string innerText = "I am inside the ScrollView";
	
	
	public int inventoryNum;
	/// <summary>
	/// Name of the screen OnGUI draws: "Main", "Shop", "Status" or "Report". Any other value draws
	/// only the background and the points line.
	/// </summary>
	public string guiStatus;
	
	public static StatusScript status;
	public bool skillIsSold;
	
	public bool isPoint;
	
	public bool isDetail;
	public bool isBuy;
	
	public GUIStyle characterStylePoint;
	
	public GUIStyle detailsButtonStyle_Final;
	public GUIStyle detailsButtonStyle_Active;
	/// <summary>
	/// Style the details button is drawn with while its click animation runs; it starts as the
	/// active style and detailsButtonChange replaces it.
	/// </summary>
	private GUIStyle detailsButtonStyle_Temp;
	
	public GUIStyle buyButtonStyle_Final;
	public GUIStyle buyButtonStyle_Active;
	
	public bool isDetailClick;
	public bool isBuyClick;
	
	/// <summary>
	/// Once-flags set true in Start; each coroutine or play method clears its flag so its work is
	/// done a single time even though it is started on many frames.
	/// </summary>
	private bool detailButtonOnce;
	private bool buyButtonOnce;

	public bool isSlot;
	
	private bool playShotOnce;
	private bool equipButtonOnce;
	
	public GUIStyle equipButtonStyle_Active;
	public GUIStyle equipButtonStyle_Final;
	public bool isEquip;
	public bool isEquipClick;
	
	private bool mainOnce;
	private bool shopOnce;
	private bool statusOnce;
	private bool reportOnce;
	
	
	public bool isStart;
	public bool isStartClick;
	
	public GUIStyle startGameButton_Final;
	public GUIStyle startGameButton_Active;
	/// <summary>
	/// Style the start button is drawn with during its click animation; startButtonChange moves it
	/// from the active to the final style.
	/// </summary>
	private GUIStyle startGameButton_Temp;
	
	private bool startOnce;


public void Awake () {
	// Runs before Start, so the Status object can exist before any other script's Start looks for
	// it.
	CheckInstantiate();		
}

public void Start () {
	// Arms every once-flag; nothing else in this class sets them back to true, so each guarded
	// action runs at most once per lifetime of this component.
	detailButtonOnce = buyButtonOnce = playShotOnce = equipButtonOnce = startOnce = true;
	mainOnce = shopOnce = statusOnce = reportOnce = true;
	detailsButtonStyle_Temp = detailsButtonStyle_Active;
	startGameButton_Temp = startGameButton_Active;
	// Repeats the check from Awake; when a Status object already exists it spawns nothing.
	CheckInstantiate();		
	guiStatus = "Main";
	
	// Looked up by tag, as CheckInstantiate searches, so the scene's own object and a spawned
	// copy ("Status(Clone)") are both found. Until one exists, OnGUI draws nothing.
	gameStatus = GameObject.FindWithTag("Status");
}

public void CheckInstantiate () {
	
	// Spawns a copy of status only when no object tagged Status exists. If that copy carries the
	// tag, any later call finds it and spawns nothing more.
	if (GameObject.FindGameObjectsWithTag("Status").Length == 0)
		Instantiate(status);
}

public void OnGUI () {
	
	// Draws nothing until the Status object has been found, since every screen reads points or
	// inventory from it.
	if(gameStatus){
		menuBackGroundStyle.normal.background = menuBackGround;
		// Drawn before the scaling matrix is set, so the background fills the real screen while
		// everything after it uses the scaled layout.
		GUI.Label(new Rect(0,0,Screen.width, Screen.height), "", menuBackGroundStyle);
	   
		// Uniform scale from layout units to pixels. With a 600-pixel-high screen and the default
		// 800, the scale is 0.75, so the start button at y 630 is drawn at y 472.5.
		GUI.matrix = Matrix4x4.TRS (new Vector3 (0,0,0), Quaternion.identity, new Vector3 (Screen.height/nativeVerticalResolution, Screen.height/nativeVerticalResolution, 1));
	    // Points are read from StatusScript on every frame, so a deduction made in buyButtonChange
	    // shows on the next repaint.
	    GUI.Label(new Rect(15,LW_Shop.height-50,600,50), "Points: "+gameStatus.GetComponent<StatusScript>().ReturnPoints().ToString(),characterStyle2);
	  
		switch(guiStatus){
		
// Main Menu
			
			case "Main":
				// Clears the skill selection on every Main frame and leaves only the first entry
				// chosen.
				for(int i = 0; i < skillIsSele.length; i++){
					skillIsSele[i] = false;
				}
				skillIsSele[0]=true;
				selectedSkillSlot=-1;
				
			
				GUI.Label(new Rect(5,5,800,760),LW_Main);

				
				if (GUI.Button (new Rect (shopButtonOffSet.x,shopButtonOffSet.y,160,50), GUIContent.none ,guiSkin_Shop)) {
					guiStatus = "Shop";
					audio.PlayOneShot(cursurSound1);
				}
				
				if (GUI.Button (new Rect (statusButtonOffSet.x, statusButtonOffSet.y,160,50), GUIContent.none, guiSkin_Status)) {
					guiStatus = "Status";
					audio.PlayOneShot(cursurSound1);
				}
				
				if (GUI.Button (new Rect (reportButtonOffSet.x,reportButtonOffSet.y,160,50), GUIContent.none, guiSkin_Report)) {
					guiStatus = "Report";
					audio.PlayOneShot(cursurSound1);
				}
				
				// Both cases size the description rectangle from Main_tutorialDes, while each
				// draws its own texture.
				if(selectedStage !=-1) {
					switch(selectedStage) {
					
					case 0: GUI.Label(new Rect(30,350,Main_tutorialDes.width,Main_tutorialDes.height),Main_tutorialDes);
						break;
					case 1: GUI.Label(new Rect(30,350,Main_tutorialDes.width,Main_tutorialDes.height),Main_stage1Des);
						break;
						
						default:
							break;
					}
				}
				
				// The chosen stage is drawn as a plain label instead of a button, so it cannot be
				// clicked again until another stage is chosen.
				if(selectedStage != 0){
				if(GUI.Button(new Rect(50,100,150,40),GUIContent.none, Main_Tutoral)){
					audio.PlayOneShot(cursurSound1);
					selectedStage = 0;
					}
				} else {
					GUI.Label(new Rect(50,100,150,40),Main_Tutoral_Label);
				}
				
				if(selectedStage != 1){
				if(GUI.Button(new Rect(50,135,150,40),GUIContent.none, Main_Stage1)){
				audio.PlayOneShot(cursurSound1);	
				selectedStage = 1;
				}
				} else {
					GUI.Label(new Rect(50,135,150,40),Main_Stage1_Label);
				}
				
				// The start button's click result is not read; the drawn style comes from isStart
				// and isStartClick. While isStartClick is true, startButtonChange is started on
				// every frame and only the first start does its work.
				if(isStart){
					if(isStartClick){
					GUI.Button(new Rect(630,630,125,47),GUIContent.none, startGameButton_Temp);
						StartCoroutine(startButtonChange());
					}else{
						GUI.Button(new Rect(630,630,125,47),GUIContent.none, startGameButton_Final);
					}
				} else {
				GUI.Button(new Rect(630,630,125,47),GUIContent.none, startGameButton);
				}
				break;
				
// Shop Menu
		
			case "Shop":
				
				selectedSkillSlot=-1;

				GUI.Label(new Rect(5,5,800,760),LW_Shop);

				
				if (GUI.Button (new Rect (mainButtonOffSet.x, mainButtonOffSet.y,160,50), GUIContent.none ,guiSkin_Main)) {
					audio.PlayOneShot(cursurSound1);
					description = -1;
					guiStatus = "Main";
				}
				
				if (GUI.Button (new Rect (statusButtonOffSet.x, statusButtonOffSet.y,160,50), GUIContent.none, guiSkin_Status)) {
					audio.PlayOneShot(cursurSound1);
					description = -1;
					guiStatus = "Status";
				}
				
				if (GUI.Button (new Rect (reportButtonOffSet.x, reportButtonOffSet.y,160,50), GUIContent.none, guiSkin_Report)) {
					audio.PlayOneShot(cursurSound1);
					description = -1;
					guiStatus = "Report";
				}
				
				// The visible area is 400 units high, starting at y 100; the content is 800 high
				// from y 90, so the five rows at y 100 to 300 scroll inside it.
				scrollViewVector = GUI.BeginScrollView (new Rect (0, 100, 780, 400), scrollViewVector, new Rect (0, 90, 100, 800));
				
				
// Skill #1
				if(skillIsSold){
				// Once bought, the first row shows only the sold texture with no price or buttons,
				// so the details and buy coroutines are no longer started.
				GUI.Label(new Rect(50,100,skill_DoubleStrafe.width,skill_DoubleStrafe.height),skill_DoubleStrafe_sold);

				} else {
					if(isPoint){
						// Vertically centres the 42-high price box on the row texture using
						// integer division. A texture 50 high gives 100 + 4 = 104.
						GUI.TextArea(new Rect(425,100+(skill_DoubleStrafe.height-42)/2,100,42), "5000 P", characterStylePoint);
					}else {
						GUI.TextArea(new Rect(425,100+(skill_DoubleStrafe.height-42)/2,100,42), "5000 P", characterStyle);
					}
				
					if(isDetail)
					{	
						// While the details click is active, the row shows its selected texture
						// and detailsButtonChange is started on every frame; the coroutine's style
						// check and once-flag stop repeated runs.
						if(isDetailClick){ 
							GUI.Button(new Rect(530,100+(skill_DoubleStrafe.height-42)/2,105,42),GUIContent.none,detailsButtonStyle_Temp);
							GUI.Label(new Rect(50,100,skill_DoubleStrafe_sele.width,skill_DoubleStrafe_sele.height),
							skill_DoubleStrafe_sele);
							
							StartCoroutine(detailsButtonChange());	
						} else {		
							GUI.Button(new Rect(530,100+(skill_DoubleStrafe.height-42)/2,105,42),GUIContent.none,detailsButtonStyle_Final);	
							GUI.Label(new Rect(50,100,skill_DoubleStrafe.width,skill_DoubleStrafe.height),skill_DoubleStrafe);
						}
					} else {
						GUI.Button(new Rect(530,100+(skill_DoubleStrafe.height-42)/2,105,42),GUIContent.none,detailsButtonStyle);
						GUI.Label(new Rect(50,100,skill_DoubleStrafe.width,skill_DoubleStrafe.height),skill_DoubleStrafe);
					}
						
					if(isBuy)
					{	
						// buyButtonChange is started on every frame while isBuyClick is set;
						// buyButtonOnce makes the purchase happen once.
						if(isBuyClick){
							GUI.Button(new Rect(635,100+(skill_DoubleStrafe.height-42)/2,105,42),GUIContent.none,buyButtonStyle_Active);
						
							StartCoroutine(buyButtonChange());	
						} else {
							GUI.Button(new Rect(635,100+(skill_DoubleStrafe.height-42)/2,105,42),GUIContent.none,buyButtonStyle_Final);
						}
					} else {
						GUI.Button(new Rect(635,100+(skill_DoubleStrafe.height-42)/2,105,42),GUIContent.none,buyButtonStyle);
					}
				} //end of if skill 1 is already sold
// Skill#2
				GUI.TextArea(new Rect(425,150+(skill_DoubleStrafe.height-42)/2,100,42), "25000 P",characterStyle);
				GUI.Label(new Rect(50,150,skill_DoubleStrafe.width,skill_DecadeStrafe.height),skill_DecadeStrafe);
				GUI.Button(new Rect(530,150+(skill_DoubleStrafe.height-42)/2,105,42),GUIContent.none,
				detailsButtonStyle);
				GUI.Button(new Rect(635,150+(skill_DoubleStrafe.height-42)/2,105,42),GUIContent.none,
				buyButtonStyle);
// Skill#3				
				GUI.TextArea(new Rect(425,200+(skill_DoubleStrafe.height-42)/2,100,42), "20000 P",characterStyle);
				GUI.Label(new Rect(50,200,skill_MomentaryBlow.width,skill_MomentaryBlow.height),skill_MomentaryBlow);
				GUI.Button(new Rect(530,200+(skill_DoubleStrafe.height-42)/2,105,42),GUIContent.none,
				detailsButtonStyle);
				GUI.Button(new Rect(635,200+(skill_DoubleStrafe.height-42)/2,105,42),GUIContent.none,
				buyButtonStyle);
// Skill#4			
				GUI.TextArea(new Rect(425,250+(skill_DoubleStrafe.height-42)/2,100,42), "10000 P",characterStyle);
				GUI.Label(new Rect(50,250,skill_SpreadImpact.width,skill_SpreadImpact.height),skill_SpreadImpact);
				GUI.Button(new Rect(530,250+(skill_DoubleStrafe.height-42)/2,105,42),GUIContent.none,
				detailsButtonStyle);
				GUI.Button(new Rect(635,250+(skill_DoubleStrafe.height-42)/2,105,42),GUIContent.none,
				buyButtonStyle);
// Skill # 5				
				GUI.TextArea(new Rect(425,300+(skill_DoubleStrafe.height-42)/2,100,42), "12000 P",characterStyle);
				GUI.Label(new Rect(50,300,skill_EraserGrenade.width,skill_EraserGrenade.height),skill_EraserGrenade);
				GUI.Button(new Rect(530,300+(skill_EraserGrenade.height-42)/2,105,42),GUIContent.none,
				detailsButtonStyle);
				GUI.Button(new Rect(635,300+(skill_EraserGrenade_sele.height-42)/2,105,42),GUIContent.none,
				buyButtonStyle);								
				
				// The description panel below is drawn outside the scroll view, so it stays at a
				// fixed position while the list scrolls.
				GUI.EndScrollView ();
				
				if(description != -1){
					switch(description) {
						// Every entry is sized at 0.75 of description_Double's size, so a 400 by
						// 200 texture is drawn at 300 by 150.
						case 0 : GUI.Label(new Rect(120,510,description_Double.width*0.75f, description_Double.height*0.75f),description_Double); break;
						case 1 : GUI.Label(new Rect(120,510,description_Double.width*0.75f, description_Double.height*0.75f),description_Decade); break;
						case 2 : GUI.Label(new Rect(120,510,description_Double.width*0.75f, description_Double.height*0.75f),description_Momen); break;
						case 3 : GUI.Label(new Rect(120,510,description_Double.width*0.75f, description_Double.height*0.75f),description_Spread); break;
						case 4 : GUI.Label(new Rect(120,510,description_Double.width*0.75f, description_Double.height*0.75f),description_Eraser); break;
						default: break;
					}
				}
				break;
						
			
//Status Menu		
			
			case "Status":
						
				// Resets the skill selection on every Status frame, like the Main and Report
				// screens.
				for(int i = 0; i < skillIsSele.length; i++){
					skillIsSele[i] = false;
				}
				skillIsSele[0]=true;
				
				GUI.Label(new Rect(5,5,800,760),LW_Status);
				
				if (GUI.Button (new Rect (shopButtonOffSet.x, shopButtonOffSet.y,160,50), GUIContent.none ,guiSkin_Shop)) {
					audio.PlayOneShot(cursurSound1);
					guiStatus = "Shop";
				}
				
				if (GUI.Button (new Rect (mainButtonOffSet.x, mainButtonOffSet.y, 160, 50), GUIContent.none, guiSkin_Main)) {
					audio.PlayOneShot(cursurSound1);
					guiStatus = "Main";
				}
				
				if (GUI.Button (new Rect (reportButtonOffSet.x, reportButtonOffSet.y,160,50), GUIContent.none, guiSkin_Report)) {
					audio.PlayOneShot(cursurSound1);
					guiStatus = "Report";
				}
				
				GUI.Label(new Rect(50,100,300,50),"SKILL SLOT",characterStyle3);
				 
				// With no slot chosen, all four slots are drawn. Slot 0 is a label and cannot be
				// picked; slots 1 to 3 are buttons when they hold a skill. The StatusScript value
				// "none" marks an empty slot.
				if(selectedSkillSlot == -1){
					
					// DrawSlotButton must run before the label, because it sets tempGUIStyle, the
					// style that label is drawn with.
					DrawSlotButton( gameStatus.GetComponent<StatusScript>().ReturnSkillIndexItems(0) );
					GUI.Label(new Rect(50,150,300,50),GUIContent.none,tempGUIStyle);
									
				
					if(gameStatus.GetComponent<StatusScript>().ReturnSkillIndexItems(1) != "none"){
						DrawSlotButton( gameStatus.GetComponent<StatusScript>().ReturnSkillIndexItems(1) );
						if(GUI.Button(new Rect(50,202,300,50),GUIContent.none,tempGUIStyle)){
							audio.PlayOneShot(slot);
							selectedSkillSlot=1;
						}
					}else{
						// An empty slot 1 shows a highlighted or empty style depending on isSlot,
						// and its click result is not read.
						if(isSlot){
							GUI.Button(new Rect(50,202,300,50),GUIContent.none,statusSeleSlot);
						} else {
							GUI.Button(new Rect(50,202,300,50),GUIContent.none,statusEmptySlot);
						}
						
					}
					
					
					if(gameStatus.GetComponent<StatusScript>().ReturnSkillIndexItems(2) != "none"){
						DrawSlotButton( gameStatus.GetComponent<StatusScript>().ReturnSkillIndexItems(2) );
						if(GUI.Button(new Rect(50,254,300,50),GUIContent.none,tempGUIStyle)){
							audio.PlayOneShot(slot);
							selectedSkillSlot=2;
						}
					}else{
						// Empty slots 2 and 3 can be picked too, so a skill can be equipped into
						// them.
						if(GUI.Button(new Rect(50,254,300,50),GUIContent.none,statusEmptySlot)){
							audio.PlayOneShot(slot);
							selectedSkillSlot=2;
						}
					}
					if(gameStatus.GetComponent<StatusScript>().ReturnSkillIndexItems(3) != "none"){
						DrawSlotButton( gameStatus.GetComponent<StatusScript>().ReturnSkillIndexItems(3) );
						if(GUI.Button(new Rect(50,306,300,50),GUIContent.none,tempGUIStyle)){
							audio.PlayOneShot(slot);
							selectedSkillSlot=3;
						}
					}else{
						if(GUI.Button(new Rect(50,306,300,50),GUIContent.none,statusEmptySlot)){
							audio.PlayOneShot(slot);
							selectedSkillSlot=3;
						}
					}
					
				}
				
				// These checks run after the slot buttons in the same pass, so a slot picked this
				// frame is drawn highlighted at once; clicking the highlight sets the slot back to
				// -1 and hides the inventory list.
				if(selectedSkillSlot==0){
					if(GUI.Button(new Rect(50,150,300,50),GUIContent.none,statusSeleSlot)){
						selectedSkillSlot=-1;
					}
				}
				
				if(selectedSkillSlot==1){
					
					// Plays the slot sound only the first time slot 1 is chosen, since
					// playShotOnce is set true only in Start.
					if(playShotOnce){
						playShotOnce = false;
						audio.PlayOneShot(slot);
					}
					
						if(GUI.Button(new Rect(50,202,300,50),GUIContent.none,statusSeleSlot)){
							selectedSkillSlot=-1;
						}
					
				}
				
				if(selectedSkillSlot==2){
					if(GUI.Button(new Rect(50,254,300,50),GUIContent.none,statusSeleSlot)){
						selectedSkillSlot=-1;
					}
				}
				
				if(selectedSkillSlot==3){
					if(GUI.Button(new Rect(50,306,300,50),GUIContent.none,statusSeleSlot)){
						selectedSkillSlot=-1;
					}
				}
				
				// The inventory list is shown only while a slot is chosen. It is a scroll view 250
				// high at y 400, with content 800 high starting at y 300.
				if(selectedSkillSlot != -1){
					
				
				scrollViewVector = GUI.BeginScrollView (new Rect (0, 400, 780, 250), scrollViewVector, new Rect (0, 300, 100, 800));
				
				string tempTitle;
				
					// Up to five inventory entries are drawn, unrolled one per row at y 300, 350,
					// 400, 450 and 500. Each entry decrements inventoryNum, so a length of 2 draws
					// indices 0 and 1 and skips the rest. Any items past the fifth are never
					// shown.
					inventoryNum = gameStatus.GetComponent<StatusScript>().ReturnInventoryLength();
				
					if(inventoryNum !=0){
						tempTitle = gameStatus.GetComponent<StatusScript>().ReturnInventoryItems(0);
					
							// Skills already in a slot are skipped, but their row position stays
							// fixed, so a skipped item leaves a gap in the list.
							if(!ArrayContains(tempTitle, gameStatus.GetComponent<StatusScript>().ReturnSkillIndex() )){
								
								// Sets tempTexture for the label drawn next; it must come before
								// that label.
								DrawStatusButton(tempTitle);
								
								GUI.Label(new Rect(50,300,tempTexture.width,tempTexture.height),tempTexture);
								
								// Only the first entry has the equip click animation; its overlay
								// is drawn under the plain equip button that follows.
								if(isEquip)
								{	
									if(isEquipClick){
										GUI.Button(new Rect(635,300+(skill_DoubleStrafe.height-42)/2,105,42),GUIContent.none,equipButtonStyle_Active);
									
										StartCoroutine(equipButtonChange());	
									} else {
										GUI.Button(new Rect(635,300+(skill_DoubleStrafe.height-42)/2,105,42),GUIContent.none,equipButtonStyle_Final);
									}
				
								}
								
								if(GUI.Button(new Rect(635,300+(skill_DoubleStrafe.height-42)/2,105,42),GUIContent.none,equipButtonStyle)){
								audio.PlayOneShot(equip);
								// Equips the item into the chosen slot; setting the slot to -1
								// hides this list from the next frame on.
								gameStatus.GetComponent<StatusScript>().AddSkillSlot(tempTitle,selectedSkillSlot);
								selectedSkillSlot=-1;}
								
							}
							// Counts down even when the item was skipped, so the next index is
							// tested only while inventory items are left.
							inventoryNum--;
					}
					
					if(inventoryNum !=0){
						tempTitle = gameStatus.GetComponent<StatusScript>().ReturnInventoryItems(1);
					
						if(!ArrayContains(tempTitle, gameStatus.GetComponent<StatusScript>().ReturnSkillIndex() )){
						
							DrawStatusButton(tempTitle);
							
							GUI.Label(new Rect(50,350,tempTexture.width,tempTexture.height),tempTexture);
										
							if(GUI.Button(new Rect(635,350+(skill_EraserGrenade_sele.height-42)/2,105,42),GUIContent.none,equipButtonStyle)){
							audio.PlayOneShot(equip);
							gameStatus.GetComponent<StatusScript>().AddSkillSlot(tempTitle, selectedSkillSlot);
							selectedSkillSlot=-1;}
							
						}
						inventoryNum--;
					}
					
					if(inventoryNum !=0){
						tempTitle = gameStatus.GetComponent<StatusScript>().ReturnInventoryItems(2);
					
						if(!ArrayContains(tempTitle, gameStatus.GetComponent<StatusScript>().ReturnSkillIndex() )){
							
							DrawStatusButton(tempTitle);
							
							GUI.Label(new Rect(50,400,tempTexture.width,tempTexture.height),tempTexture);
										
							if(GUI.Button(new Rect(635,400+(skill_EraserGrenade_sele.height-42)/2,105,42),GUIContent.none,equipButtonStyle)){
							audio.PlayOneShot(equip);	
							gameStatus.GetComponent<StatusScript>().AddSkillSlot(tempTitle, selectedSkillSlot);
							selectedSkillSlot=-1;}
							
						}
						inventoryNum--;
					}
					
					if(inventoryNum !=0){
						tempTitle = gameStatus.GetComponent<StatusScript>().ReturnInventoryItems(3);
					
						if(!ArrayContains(tempTitle, gameStatus.GetComponent<StatusScript>().ReturnSkillIndex() )){
							
							DrawStatusButton(tempTitle);
							
							GUI.Label(new Rect(50,450,tempTexture.width,tempTexture.height),tempTexture);
										
							if(GUI.Button(new Rect(635,450+(skill_EraserGrenade_sele.height-42)/2,105,42),GUIContent.none,equipButtonStyle)){
							audio.PlayOneShot(equip);
							gameStatus.GetComponent<StatusScript>().AddSkillSlot(tempTitle, selectedSkillSlot);
							selectedSkillSlot=-1;}
							
						}
						inventoryNum--;
					}
					
					if(inventoryNum !=0){
						tempTitle = gameStatus.GetComponent<StatusScript>().ReturnInventoryItems(4);
					
						if(!ArrayContains(tempTitle, gameStatus.GetComponent<StatusScript>().ReturnSkillIndex() )){
							
							DrawStatusButton(tempTitle);
							
							GUI.Label(new Rect(50,500,tempTexture.width,tempTexture.height),tempTexture);
										
							if(GUI.Button(new Rect(635,500+(skill_EraserGrenade_sele.height-42)/2,105,42),GUIContent.none,equipButtonStyle)){
							audio.PlayOneShot(equip);
							gameStatus.GetComponent<StatusScript>().AddSkillSlot(tempTitle, selectedSkillSlot);
							selectedSkillSlot=-1;}
							
						}
						inventoryNum--;
					}
				

				GUI.EndScrollView ();
				}
				
				break;
				
//Report Menu	
		
			case "Report":
			
				 
				for(int i = 0; i < skillIsSele.length; i++){
					skillIsSele[i] = false;
				}
				skillIsSele[0]=true;
				
				// The Report screen also clears the chosen slot and the skill selection on every
				// frame.
				selectedSkillSlot=-1;
				
				GUI.Label(new Rect(5,5,800,760),LW_Report);
				
				if (GUI.Button (new Rect (shopButtonOffSet.x, shopButtonOffSet.y,160,50), GUIContent.none ,guiSkin_Shop)) {
					audio.PlayOneShot(cursurSound1);
					guiStatus = "Shop";
				}
				
				if (GUI.Button (new Rect (statusButtonOffSet.x, statusButtonOffSet.y,160,50), GUIContent.none, guiSkin_Status)) {
					audio.PlayOneShot(cursurSound1);
					guiStatus = "Status";
				}
				
				if (GUI.Button (new Rect (mainButtonOffSet.x, mainButtonOffSet.y, 160, 50), GUIContent.none, guiSkin_Main)) {
					audio.PlayOneShot(cursurSound1);
					guiStatus = "Main";
				}

				break;
				
			default:
				break;
		}
	}
}

/// <summary>
/// Maps an inventory skill name to its row texture in tempTexture. An unknown name logs "Problem"
/// and leaves tempTexture as it was, so the previous texture is drawn again.
/// </summary>
public void DrawStatusButton(string skillName){
				
				switch(skillName){
				
					case "skill_ChalkThrowing": tempTexture = skill_ChalkThrowing; break;
					case "skill_DoubleStrafe": tempTexture = skill_DoubleStrafe; break;
					case "skill_DecadeStrafe": tempTexture = skill_DecadeStrafe; break;
					case "skill_MomentaryBlow": tempTexture = skill_MomentaryBlow; break;
					case "skill_SpreadImpact": tempTexture = skill_SpreadImpact; break;
					case "skill_EraserGrenade": tempTexture = skill_EraserGrenade; break;
						default: Debug.Log("Problem"); break;
				}
}

/// <summary>
/// Maps a slot skill name to its slot style in tempGUIStyle. An unknown name, such as "none" for an
/// empty slot 0, logs and keeps the previous style.
/// </summary>
public void DrawSlotButton(string skillName){
				
				switch(skillName){
				
					case "skill_ChalkThrowing": tempGUIStyle = statusSlot_ChalkThrowing; break;
					case "skill_DoubleStrafe": tempGUIStyle = statusSlot_DoubleStrafe; break;
					case "skill_DecadeStrafe": tempGUIStyle = statusSlot_DecadeStrafe; break;
					case "skill_MomentaryBlow": tempGUIStyle = statusSlot_MomentaryBlow; break;
					case "skill_SpreadImpact": tempGUIStyle = statusSlot_SpreadImpact; break;
					case "skill_EraserGrenade": tempGUIStyle = statusSlot_EraserGrenade; break;
						default: Debug.Log("Problem"); break;
				}
}

/// <summary>
/// Linear search that stops at the first match; object.Equals compares the strings by value. An
/// empty array returns false.
/// </summary>
public bool ArrayContains( string aName, Array anArray ){

bool result = false;
	for( int i=0; !result && i<anArray.length; i++ ){
		if( object.Equals(anArray[i], aName) ) result = true;
	}
return result;
}

/// <summary>
/// With isBuy set, the coroutine only resets the temporary style to the plain details style and
/// ends. Otherwise it runs once, while the style is still the active one: after 0.1 seconds it
/// shows description 0, marks skill 1 as selected and switches to the final style, which ends the
/// repeated starts.
/// </summary>
public IEnumerator detailsButtonChange() 
	{
	if(isBuy)
	{
		detailsButtonStyle_Temp = detailsButtonStyle;
	} else if(detailsButtonStyle_Temp == detailsButtonStyle_Active && detailButtonOnce){
		
		detailButtonOnce = false;
		
		yield return new WaitForSeconds (0.1f);
		
		description = 0;
		
		audio.PlayOneShot(cursurSound1);
		
		for(int i = 0; i < skillIsSele.length; i++){
					skillIsSele[i] = false;
				}
		skillIsSele[1]=true;
	
			
		detailsButtonStyle_Temp = detailsButtonStyle_Final;
	}
}

/// <summary>
/// After 0.1 seconds it plays the coin sound, hides the description, marks skill 0 as sold, adds
/// the first skill to the inventory and deducts its 5000 points. skillIsSold then swaps the shop
/// row to its sold texture.
/// </summary>
public IEnumerator buyButtonChange()
{
	if(buyButtonOnce){
			
		buyButtonOnce = false;
		
		yield return new WaitForSeconds (0.1f);
		
		audio.PlayOneShot(coin);
		
		description = -1;
		
		gameStatus.GetComponent<StatusScript>().ChangeSkillIsSoldValue(0,true);
		gameStatus.GetComponent<StatusScript>().AddInventory("skill_DoubleStrafe");
		gameStatus.GetComponent<StatusScript>().DeductPoints(5000);
		
		skillIsSold = true;
	}
}

/// <summary>
/// Equips "skill_DoubleStrafe" by name into the chosen slot after 0.1 seconds, whichever inventory
/// entry was clicked, then sets the slot back to -1, which closes the list.
/// </summary>
public IEnumerator equipButtonChange()
{
	if(equipButtonOnce){
			
		equipButtonOnce = false;
		
		yield return new WaitForSeconds (0.1f);
		
		audio.PlayOneShot(equip);
		
		gameStatus.GetComponent<StatusScript>().AddSkillSlot("skill_DoubleStrafe",selectedSkillSlot);
		selectedSkillSlot = -1;
	}
}

/// <summary>
/// Each of these four methods plays the cursor sound once, guarded by its own flag that only Start
/// sets back to true.
/// </summary>
public void playMainOnce ()
{
	if(mainOnce){
		mainOnce=false;
		audio.PlayOneShot(cursurSound1);
	}
}

public void playShopOnce ()
{
	if(shopOnce){
		shopOnce=false;
		audio.PlayOneShot(cursurSound1);
	}
}

public void playStatusOnce ()
{
	if(statusOnce){
		statusOnce=false;
		audio.PlayOneShot(cursurSound1);
	}
}

public void playReportOnce ()
{
	if(reportOnce){
		reportOnce=false;
		audio.PlayOneShot(cursurSound1);
	}
}


/// <summary>
/// Runs once while the start style is still the active one. After 0.1 seconds it plays the cursor
/// sound and shows the final style; 2.9 seconds later, 3 seconds after the click in all, it loads
/// scene index 5.
/// </summary>
public IEnumerator startButtonChange() 
	{
	if(startGameButton_Temp == startGameButton_Active && startOnce)
	{
		startOnce = false;
		
		yield return new WaitForSeconds (0.1f);
		audio.PlayOneShot(cursurSound1);
		startGameButton_Temp = startGameButton_Final;
		
		yield return new WaitForSeconds (2.9f);
		Application.LoadLevel(5);
		
	}
}
}
