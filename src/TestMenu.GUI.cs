/*
 * Draws a four-page menu (Main, Shop, Status and Report) with Unity's immediate-mode GUI,
 * rebuilding every control on every GUI event from this class's fields and from the StatusScript
 * component on gameStatus. The guiStatus string picks the page. Page buttons only reassign that
 * string, so the new page appears from the next event. The Main page also saves progress to a
 * 31-token text file at fileLocation/fileName and loads it back into StatusScript, writing each
 * value as one of several interchangeable keys, and it starts the chosen stage by scene index. The
 * Shop spends points on skills and auto-equips them, Status swaps inventory skills into equipped
 * slots, and Report shows character descriptions and replays the tutorial overlays. Modal dialogs
 * turn enableClick off, and first-visit overlays share the tutorialFadeIn fade value.
 */
using System.IO;
using UnityEngine;


public partial class TestMenu : MonoBehaviour {
	/// <summary>
	/// Draws the whole menu every GUI event. The background and loading overlay use the unscaled
	/// matrix. Everything else uses a matrix scaled from nativeVerticalResolution, and the active
	/// page is chosen by the guiStatus string.
	/// </summary>
	public void OnGUI() {
		
		// Drawn first, before any page and even while loading, so every later control is painted
		// over it. It is full screen size because it comes before the scaled matrix is applied.
		GUI.Label(new Rect(0, 0, Screen.width, Screen.height), string.Empty, menuBackGroundStyle);
		
		// Keep the screen-space matrix so full-screen overlays can switch back to it and then
		// restore the scaled one.
		tempGUIMatrix = GUI.matrix;

		// When isLoading is set, the overlay covers the background and the check below skips every
		// page. These two full-screen labels are then the only things drawn until the flag clears
		// or the scene changes.
		if(isLoading)
			GUI.Label(new Rect(0, 0, Screen.width, Screen.height), string.Empty, loadingBackground);


		// Nothing interactive is drawn while loading or before gameStatus exists, so no button
		// fires during a scene change.
		if(!isLoading && gameStatus){

			// Uniform scale by the height ratio, so layouts authored at the native vertical
			// resolution keep their proportions on any screen height.
			GUI.matrix = Matrix4x4.TRS (new Vector3(0,0,0),Quaternion.identity, new Vector3(Screen.height/nativeVerticalResolution, Screen.height/nativeVerticalResolution, 1)); 

			// The points line is placed from LW_Shop's height on every page, so changing that
			// texture moves it everywhere.
			GUI.Label(new Rect(15,LW_Shop.height-50,600,50), "Points: " + gameStatus.GetComponent<StatusScript>().ReturnPoints().ToString(), characterStyle2);
			// Page names are exact, case-sensitive strings. Any other value falls to default and
			// draws only the background and the points line. When a button reassigns guiStatus
			// partway through a case, the rest of that case still draws in the current event.
			switch(guiStatus){
				// Stage selection, save, load and start all live on this page, together with the
				// no-file and game-saved dialogs drawn at its end.
				case "Main":
					///////////////////////  MAIN  //////////////////////////
					
					if(mainFirstStart){
						// Block clicks while the first-run overlay is up. WaitForAWhile is started
						// when the overlay closes.
						canClick = false;
						// The overlay covers the real screen, so it uses the unscaled matrix.
						GUI.matrix = tempGUIMatrix;
						// On the first event tutorialFadeIn is 0, so the overlay starts fully
						// transparent. The r, g and b channels are kept, so only alpha changes.
						GUI.color = new Color(GUI.color.r, GUI.color.g, GUI.color.b, tutorialFadeIn);
						// ScaleAndCrop keeps the texture's aspect ratio and crops whatever
						// overflows, so the overlay fills the whole screen on any aspect ratio
						// without being stretched.
						GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), mainTut, ScaleMode.ScaleAndCrop, true, 0);
						
						// The overlay fades in by Time.deltaTime per GUI event. A key press only
						// dismisses it once alpha has reached 1, so it can't be skipped mid-fade.
						if(GUI.color.a < 1) tutorialFadeIn += Time.deltaTime;
						else if(Input.anyKeyDown){
							// The fade value is shared by every first-visit overlay and every
							// Report replay. Resetting it here makes the next overlay, on any
							// page, fade in from transparent.
							tutorialFadeIn = 0;
							// Clearing the local flag sends the next event to the else branch, so
							// the normal Main page draws from then on.
							mainFirstStart = false;
							// Clear the persisted flag too, so saving now writes a false key and
							// the overlay stays hidden after a load.
							gameStatus.GetComponent<StatusScript>().MainfirsStart = false;
							// Input.anyKeyDown stays true for the whole frame, and OnGUI runs
							// several times per frame. This branch still runs only once, because
							// mainFirstStart is already false on the following events.
							StartCoroutine(WaitForAWhile());
						}

					}
					else{

						// Any slot picked on the Status page is dropped when the main page shows.
						selectedSkillSlot = -1;
						
						// Page artwork is drawn before the buttons so the buttons are painted on
						// top of it. The 800 by 760 rect is in native layout units and is scaled
						// by the matrix set above.
						GUI.Label (new Rect (5, 5, 800, 760), LW_Main);
						
						// GUI.Button is evaluated before enableClick. The button is therefore
						// always drawn and still takes the click while a dialog is open, and only
						// its effect is suppressed.
						if(GUI.Button(new Rect(shopButtonOffSet.x, shopButtonOffSet.y, 160, 50), GUIContent.none, guiSkin_Shop) && enableClick){
							guiStatus = "Shop";
							audio.PlayOneShot(cursurSound1);
						}
						
						// Same pattern as the Shop button. The sound plays only when the switch
						// actually happens.
						if(GUI.Button(new Rect(statusButtonOffSet.x, statusButtonOffSet.y, 160, 50), GUIContent.none, guiSkin_Status) && enableClick){
							guiStatus = "Status";
							audio.PlayOneShot(cursurSound1);
						}
						
						// Report navigation is gated by enableClick here as well, so it does
						// nothing while the saved or no-file dialog is up.
						if(GUI.Button(new Rect(reportButtonOffSet.x, reportButtonOffSet.y, 160, 50), GUIContent.none, guiSkin_Report) && enableClick){
							guiStatus = "Report";
							audio.PlayOneShot(cursurSound1);
						}
						
						// The description follows the selected stage. Every description uses the
						// tutorial texture's size, so those textures are expected to match.
						if(selectedStage != -1){
							// Only -1 is filtered out above. Any other value outside 0-5 reaches
							// this switch, matches no case and draws nothing.
							switch(selectedStage){
								case 0:
									GUI.Label(new Rect(30, 350, Main_tutorialDes.width, Main_tutorialDes.height), Main_tutorialDes);
									break;
								case 1:
									GUI.Label(new Rect(30, 350, Main_tutorialDes.width, Main_tutorialDes.height), Main_stage1Des);
									break;
								case 2:
									GUI.Label(new Rect(30, 350, Main_tutorialDes.width, Main_tutorialDes.height), Main_stage2Des);
									break;
								case 3:
									GUI.Label(new Rect(30, 350, Main_tutorialDes.width, Main_tutorialDes.height), Main_stage3Des);
									break;
								case 4:
									GUI.Label(new Rect(30, 350, Main_tutorialDes.width, Main_tutorialDes.height), Main_stage4Des);
									break;
								case 5:
									GUI.Label(new Rect(30, 350, Main_tutorialDes.width, Main_tutorialDes.height), Main_stage5Des);
									break;
							}
						}
	
						///////////////////////
						if(selectedStage != 0){
							// The selected stage is shown as a label instead of a button, so
							// clicking it again does nothing.
							if(GUI.Button(new Rect(50,100,150,40), GUIContent.none, Main_Tutoral) && enableClick){
								// The sound plays and selectedStage changes on the click. From the
								// next event this row draws as Main_Tutoral_Label, and the
								// description switch above shows the tutorial text.
								audio.PlayOneShot(cursurSound1);
								selectedStage = 0;
							}
						}
						else{
							// The label has the same rect as the button it replaces, so the
							// selected row stays in place and can't be clicked.
							GUI.Label(new Rect(50,100,150,40), Main_Tutoral_Label);
						}
						
						// Each stage button appears only once the previous stage is complete. The
						// tick beside a row marks that row's stage as complete.
						if(gameStatus.GetComponent<StatusScript>().tutCompleted){
							// The tick at x=220, y=100 sits on the tutorial row, but it is drawn
							// by the same flag that unlocks the Stage 1 button at y=150. For
							// example, with tutCompleted true and stage1Completed false, the
							// tutorial and Stage 1 rows show and only the tutorial row has a tick.
							GUI.Label(new Rect(220, 100, mainTick.width, mainTick.height), mainTick);
							// If Stage 1 is already selected, the label below replaces the button,
							// which is the same rule as the tutorial row.
							if(selectedStage != 1){
								if(GUI.Button(new Rect(50,150,150,40), GUIContent.none, Main_Stage1) && enableClick){
									audio.PlayOneShot(cursurSound1);
									selectedStage = 1;
								}
							}
							else{
								GUI.Label(new Rect(50,150,150,40), Main_Stage1_Label);
							}
						}

						// Same pattern one row down. The stage1Completed flag ticks the Stage 1
						// row at y=150 and unlocks the Stage 2 row at y=185.
						if(gameStatus.GetComponent<StatusScript>().stage1Completed){
							GUI.Label(new Rect(220, 150, mainTick.width, mainTick.height), mainTick);
							if(selectedStage != 2){
								// Row y values are 100 and 150, then every 35 pixels: 185, 220,
								// 255, 290. The tick rows use the same values, so a new row must
								// change both.
								if(GUI.Button(new Rect(50,185,150,40), GUIContent.none, Main_Stage2) && enableClick){
									audio.PlayOneShot(cursurSound1);
									selectedStage = 2;
								}
							}
							else{
								GUI.Label(new Rect(50,185,150,40), Main_Stage2_Label);
							}
						}

						// Here stage2Completed ticks the Stage 2 row at y=185 and unlocks Stage 3
						// at y=220.
						if(gameStatus.GetComponent<StatusScript>().stage2Completed){
							GUI.Label(new Rect(220, 185, mainTick.width, mainTick.height), mainTick);
							if(selectedStage != 3){
								if(GUI.Button(new Rect(50,220,150,40), GUIContent.none, Main_Stage3) && enableClick){
									audio.PlayOneShot(cursurSound1);
									selectedStage = 3;
								}
							}
							else{
								GUI.Label(new Rect(50,220,150,40), Main_Stage3_Label);
							}
						}

						// Here stage3Completed ticks the Stage 3 row at y=220 and unlocks Stage 4
						// at y=255.
						if(gameStatus.GetComponent<StatusScript>().stage3Completed){
							GUI.Label(new Rect(220, 220, mainTick.width, mainTick.height), mainTick);
							if(selectedStage != 4){
								if(GUI.Button(new Rect(50,255,150,40), GUIContent.none, Main_Stage4) && enableClick){
									audio.PlayOneShot(cursurSound1);
									selectedStage = 4;
								}
							}
							else{
								GUI.Label(new Rect(50,255,150,40), Main_Stage4_Label);
							}
						}

						// Here stage4Completed ticks the Stage 4 row at y=255 and unlocks Stage 5
						// at y=290.
						if(gameStatus.GetComponent<StatusScript>().stage4Completed){
							GUI.Label(new Rect(220, 255, mainTick.width, mainTick.height), mainTick);
							if(selectedStage != 5){
								if(GUI.Button(new Rect(50,290,150,40), GUIContent.none, Main_Stage5) && enableClick){
									audio.PlayOneShot(cursurSound1);
									selectedStage = 5;
								}
							}
							else{
								GUI.Label(new Rect(50,290,150,40), Main_Stage5_Label);
							}
						}

						// Stage 5 unlocks nothing further, so only its tick is drawn.
						if(gameStatus.GetComponent<StatusScript>().stage5Completed){
							// This is the last row's tick, placed at the Stage 5 row's y of 290.
							GUI.Label(new Rect(220, 290, mainTick.width, mainTick.height), mainTick);
						}
						///////////////////////
						
						if(GUI.Button(new Rect(50,630,125,47), GUIContent.none, saveGameButton) && enableClick){
							
							// Save writes a single space-separated line of tokens. Each boolean or
							// skill is written as one of several interchangeable keys chosen at
							// random, so the same state gives different text each time.
							FileInfo fileinfo;
							// Both branches below assign streamWriter, so the null set before them
							// is only a default for the compiler's definite-assignment check.
							StreamWriter streamWriter;
							// The writer is closed only at the end of the save block, after every
							// token has been built.
							streamWriter = null;
							
							// The path joins the folder and the name with a forward slash. The
							// load button builds the identical path, so the two must stay in step.
							fileinfo = new FileInfo(fileLocation + "/" + fileName);
							
							// FileInfo.Exists reports the file's state when this FileInfo was
							// created, which is just before this check.
							if (!fileinfo.Exists){
								// CreateText opens a new file for UTF-8 text, and the only write
								// below is the joined token line.
								streamWriter = fileinfo.CreateText();
							}
							else{
								// Any existing save is deleted first, so the file only ever holds
								// the latest save.
								fileinfo.Delete();
								// The file is recreated after the delete, so both branches finish
								// with an empty file open for writing.
								streamWriter = fileinfo.CreateText();
							}

							// A load sizes saveData to its file, so it is made 31 long again.
							saveData = new string[31];
							// Fill slots 0-27 with random blank keys first. Any slot not
							// overwritten below, such as unused inventory slots, stays a blank
							// key, which load accepts as empty.
							for(var i = 0; i < 28; i++){
								// UnityEngine.Random.Range with integer arguments excludes the
								// upper bound. Range(0, 6) gives 0-5, so all six cases are
								// reachable and no default is needed.
								switch(UnityEngine.Random.Range(0, 6)){
									case 0: saveData[i] = blankKey0; break;
									case 1: saveData[i] = blankKey1; break;
									case 2: saveData[i] = blankKey2; break;
									case 3: saveData[i] = blankKey3; break;
									case 4: saveData[i] = blankKey4; break;
									case 5: saveData[i] = blankKey5; break;
								}
							}

							// Slot 0 holds tutorial completion as one of six true keys or six
							// false keys. Load checks it against the same twelve values.
							if(gameStatus.GetComponent<StatusScript>().tutCompleted){
								// Each slot draws its own random number, so two slots holding the
								// same value usually contain different keys.
								switch(UnityEngine.Random.Range(0, 6)){
									case 0: saveData[0] = trueKey0; break;
									case 1: saveData[0] = trueKey1; break;
									case 2: saveData[0] = trueKey2; break;
									case 3: saveData[0] = trueKey3; break;
									case 4: saveData[0] = trueKey4; break;
									case 5: saveData[0] = trueKey5; break;
								}
							}
							else{
								switch(UnityEngine.Random.Range(0, 6)){
									case 0: saveData[0] = falseKey0; break;
									case 1: saveData[0] = falseKey1; break;
									case 2: saveData[0] = falseKey2; break;
									case 3: saveData[0] = falseKey3; break;
									case 4: saveData[0] = falseKey4; break;
									case 5: saveData[0] = falseKey5; break;
								}
							}

							// Slots 1-3 hold stage 1-3 completion. Stages 4 and 5 are written much
							// later, in slots 29 and 30, so the slot layout must not be reordered.
							if(gameStatus.GetComponent<StatusScript>().stage1Completed){
								switch(UnityEngine.Random.Range(0, 6)){
									case 0: saveData[1] = trueKey0; break;
									case 1: saveData[1] = trueKey1; break;
									case 2: saveData[1] = trueKey2; break;
									case 3: saveData[1] = trueKey3; break;
									case 4: saveData[1] = trueKey4; break;
									case 5: saveData[1] = trueKey5; break;
								}
							}
							else{
								switch(UnityEngine.Random.Range(0, 6)){
									case 0: saveData[1] = falseKey0; break;
									case 1: saveData[1] = falseKey1; break;
									case 2: saveData[1] = falseKey2; break;
									case 3: saveData[1] = falseKey3; break;
									case 4: saveData[1] = falseKey4; break;
									case 5: saveData[1] = falseKey5; break;
								}
							}

							if(gameStatus.GetComponent<StatusScript>().stage2Completed){
								switch(UnityEngine.Random.Range(0, 6)){
									case 0: saveData[2] = trueKey0; break;
									case 1: saveData[2] = trueKey1; break;
									case 2: saveData[2] = trueKey2; break;
									case 3: saveData[2] = trueKey3; break;
									case 4: saveData[2] = trueKey4; break;
									case 5: saveData[2] = trueKey5; break;
								}
							}
							else{
								switch(UnityEngine.Random.Range(0, 6)){
									case 0: saveData[2] = falseKey0; break;
									case 1: saveData[2] = falseKey1; break;
									case 2: saveData[2] = falseKey2; break;
									case 3: saveData[2] = falseKey3; break;
									case 4: saveData[2] = falseKey4; break;
									case 5: saveData[2] = falseKey5; break;
								}
							}

							if(gameStatus.GetComponent<StatusScript>().stage3Completed){
								switch(UnityEngine.Random.Range(0, 6)){
									case 0: saveData[3] = trueKey0; break;
									case 1: saveData[3] = trueKey1; break;
									case 2: saveData[3] = trueKey2; break;
									case 3: saveData[3] = trueKey3; break;
									case 4: saveData[3] = trueKey4; break;
									case 5: saveData[3] = trueKey5; break;
								}
							}
							else{
								switch(UnityEngine.Random.Range(0, 6)){
									case 0: saveData[3] = falseKey0; break;
									case 1: saveData[3] = falseKey1; break;
									case 2: saveData[3] = falseKey2; break;
									case 3: saveData[3] = falseKey3; break;
									case 4: saveData[3] = falseKey4; break;
									case 5: saveData[3] = falseKey5; break;
								}
							}
							
							// Slot 4 is one token: a point prefix key, then currentStage in
							// decimal, then a point suffix key. Load strips 10 leading and 12
							// trailing characters, so pointKey0-4 must be exactly 10 characters
							// and pointKey5-9 exactly 12.
							switch(UnityEngine.Random.Range(0, 5)){
								case 0: saveData[4] = pointKey0; break;
								case 1: saveData[4] = pointKey1; break;
								case 2: saveData[4] = pointKey2; break;
								case 3: saveData[4] = pointKey3; break;
								case 4: saveData[4] = pointKey4; break;
							}
							// For example, currentStage 3 makes the token a 10-character prefix,
							// then "3", then a 12-character suffix, 23 characters in all. Load
							// takes Substring(10, 23 - 22), which is "3". A two-digit stage such
							// as 12 makes the token 24 characters and the middle two.
							saveData[4] += gameStatus.GetComponent<StatusScript>().currentStage.ToString();
							// The suffix comes from a separate pool, pointKey5-9. Prefix and
							// suffix keys must stay in their own pools because load checks each
							// end only against its own five.
							switch(UnityEngine.Random.Range(0, 5)){
								case 0: saveData[4] += pointKey5; break;
								case 1: saveData[4] += pointKey6; break;
								case 2: saveData[4] += pointKey7; break;
								case 3: saveData[4] += pointKey8; break;
								case 4: saveData[4] += pointKey9; break;
							}
							
							// Slots 5-7 hold the first-visit flags for the Main, Shop and Status
							// pages. True means the tutorial overlay has not been dismissed yet.
							if(gameStatus.GetComponent<StatusScript>().MainfirsStart){
								// After the Main overlay has been dismissed, MainfirsStart is
								// false here, so a reload doesn't show the overlay again.
								switch(UnityEngine.Random.Range(0, 6)){
									case 0: saveData[5] = trueKey0; break;
									case 1: saveData[5] = trueKey1; break;
									case 2: saveData[5] = trueKey2; break;
									case 3: saveData[5] = trueKey3; break;
									case 4: saveData[5] = trueKey4; break;
									case 5: saveData[5] = trueKey5; break;
								}
							}
							else{
								switch(UnityEngine.Random.Range(0, 6)){
									case 0: saveData[5] = falseKey0; break;
									case 1: saveData[5] = falseKey1; break;
									case 2: saveData[5] = falseKey2; break;
									case 3: saveData[5] = falseKey3; break;
									case 4: saveData[5] = falseKey4; break;
									case 5: saveData[5] = falseKey5; break;
								}
							}
	
							// The Shop overlay's dismissal clears ShopfirsStart, so it is written
							// as a false key after that.
							if(gameStatus.GetComponent<StatusScript>().ShopfirsStart){
								switch(UnityEngine.Random.Range(0, 6)){
									case 0: saveData[6] = trueKey0; break;
									case 1: saveData[6] = trueKey1; break;
									case 2: saveData[6] = trueKey2; break;
									case 3: saveData[6] = trueKey3; break;
									case 4: saveData[6] = trueKey4; break;
									case 5: saveData[6] = trueKey5; break;
								}
							}
							else{
								switch(UnityEngine.Random.Range(0, 6)){
									case 0: saveData[6] = falseKey0; break;
									case 1: saveData[6] = falseKey1; break;
									case 2: saveData[6] = falseKey2; break;
									case 3: saveData[6] = falseKey3; break;
									case 4: saveData[6] = falseKey4; break;
									case 5: saveData[6] = falseKey5; break;
								}
							}
	
							// The Status overlay's dismissal clears StatusfirsStart in the same
							// way.
							if(gameStatus.GetComponent<StatusScript>().StatusfirsStart){
								switch(UnityEngine.Random.Range(0, 6)){
									case 0: saveData[7] = trueKey0; break;
									case 1: saveData[7] = trueKey1; break;
									case 2: saveData[7] = trueKey2; break;
									case 3: saveData[7] = trueKey3; break;
									case 4: saveData[7] = trueKey4; break;
									case 5: saveData[7] = trueKey5; break;
								}
							}
							else{
								switch(UnityEngine.Random.Range(0, 6)){
									case 0: saveData[7] = falseKey0; break;
									case 1: saveData[7] = falseKey1; break;
									case 2: saveData[7] = falseKey2; break;
									case 3: saveData[7] = falseKey3; break;
									case 4: saveData[7] = falseKey4; break;
									case 5: saveData[7] = falseKey5; break;
								}
							}

							// Slots 8-11 hold the four equipped skill slots. Skills map to key
							// families 0-5, and anything else, including "none", maps to family 6.
							// Load turns family 6 back into "none".
							for(var m = 0; m < 4; m++){
								// skillIndex entries are compared as exact strings, and slot m is
								// written to token m+8. For example, skillIndex {"none",
								// "skill_DoubleStrafe", "none", "none"} writes family 6, then 1,
								// then 6, then 6 into tokens 8-11.
								if(gameStatus.GetComponent<StatusScript>().skillIndex[m] == "skill_ChalkThrowing"){
									switch(UnityEngine.Random.Range(0, 6)){
										case 0: saveData[m+8] = skillKey00; break;
										case 1: saveData[m+8] = skillKey01; break;
										case 2: saveData[m+8] = skillKey02; break;
										case 3: saveData[m+8] = skillKey03; break;
										case 4: saveData[m+8] = skillKey04; break;
										case 5: saveData[m+8] = skillKey05; break;
									}
								}
								else if(gameStatus.GetComponent<StatusScript>().skillIndex[m] == "skill_DoubleStrafe"){
									switch(UnityEngine.Random.Range(0, 6)){
										case 0: saveData[m+8] = skillKey10; break;
										case 1: saveData[m+8] = skillKey11; break;
										case 2: saveData[m+8] = skillKey12; break;
										case 3: saveData[m+8] = skillKey13; break;
										case 4: saveData[m+8] = skillKey14; break;
										case 5: saveData[m+8] = skillKey15; break;
									}
								}
								else if(gameStatus.GetComponent<StatusScript>().skillIndex[m] == "skill_DecadeStrafe"){
									switch(UnityEngine.Random.Range(0, 6)){
										case 0: saveData[m+8] = skillKey20; break;
										case 1: saveData[m+8] = skillKey21; break;
										case 2: saveData[m+8] = skillKey22; break;
										case 3: saveData[m+8] = skillKey23; break;
										case 4: saveData[m+8] = skillKey24; break;
										case 5: saveData[m+8] = skillKey25; break;
									}
								}
								else if(gameStatus.GetComponent<StatusScript>().skillIndex[m] == "skill_MomentaryBlow"){
									switch(UnityEngine.Random.Range(0, 6)){
										case 0: saveData[m+8] = skillKey30; break;
										case 1: saveData[m+8] = skillKey31; break;
										case 2: saveData[m+8] = skillKey32; break;
										case 3: saveData[m+8] = skillKey33; break;
										case 4: saveData[m+8] = skillKey34; break;
										case 5: saveData[m+8] = skillKey35; break;
									}
								}
								else if(gameStatus.GetComponent<StatusScript>().skillIndex[m] == "skill_SpreadImpact"){
									switch(UnityEngine.Random.Range(0, 6)){
										case 0: saveData[m+8] = skillKey40; break;
										case 1: saveData[m+8] = skillKey41; break;
										case 2: saveData[m+8] = skillKey42; break;
										case 3: saveData[m+8] = skillKey43; break;
										case 4: saveData[m+8] = skillKey44; break;
										case 5: saveData[m+8] = skillKey45; break;
									}
								}
								else if(gameStatus.GetComponent<StatusScript>().skillIndex[m] == "skill_EraserGrenade"){
									switch(UnityEngine.Random.Range(0, 6)){
										case 0: saveData[m+8] = skillKey50; break;
										case 1: saveData[m+8] = skillKey51; break;
										case 2: saveData[m+8] = skillKey52; break;
										case 3: saveData[m+8] = skillKey53; break;
										case 4: saveData[m+8] = skillKey54; break;
										case 5: saveData[m+8] = skillKey55; break;
									}
								}
								else{
									switch(UnityEngine.Random.Range(0, 6)){
										case 0: saveData[m+8] = skillKey60; break;
										case 1: saveData[m+8] = skillKey61; break;
										case 2: saveData[m+8] = skillKey62; break;
										case 3: saveData[m+8] = skillKey63; break;
										case 4: saveData[m+8] = skillKey64; break;
										case 5: saveData[m+8] = skillKey65; break;
									}
								}
							}

							// Slots 12-16 hold inventory entries in order. Inventory names that
							// match no known skill are written with family 5 keys, so they load
							// back as skill_EraserGrenade. Load reads exactly five slots, so
							// entries past the fifth would overwrite slot 17 onwards.
							for(var n = 0; n < gameStatus.GetComponent<StatusScript>().inventory.length; n++){
								// Each inventory entry is turned into text with ToString before
								// comparing, and entry n goes to token n+12. An inventory of two
								// entries fills tokens 12 and 13, while tokens 14-16 keep the
								// blank keys from the first loop.
								if(gameStatus.GetComponent<StatusScript>().inventory[n].ToString() == "skill_ChalkThrowing"){
									switch(UnityEngine.Random.Range(0, 6)){
										case 0: saveData[n+12] = skillKey00; break;
										case 1: saveData[n+12] = skillKey01; break;
										case 2: saveData[n+12] = skillKey02; break;
										case 3: saveData[n+12] = skillKey03; break;
										case 4: saveData[n+12] = skillKey04; break;
										case 5: saveData[n+12] = skillKey05; break;
									}
								}
								else if(gameStatus.GetComponent<StatusScript>().inventory[n].ToString() == "skill_DoubleStrafe"){
									switch(UnityEngine.Random.Range(0, 6)){
										case 0: saveData[n+12] = skillKey10; break;
										case 1: saveData[n+12] = skillKey11; break;
										case 2: saveData[n+12] = skillKey12; break;
										case 3: saveData[n+12] = skillKey13; break;
										case 4: saveData[n+12] = skillKey14; break;
										case 5: saveData[n+12] = skillKey15; break;
									}
								}
								else if(gameStatus.GetComponent<StatusScript>().inventory[n].ToString() == "skill_DecadeStrafe"){
									switch(UnityEngine.Random.Range(0, 6)){
										case 0: saveData[n+12] = skillKey20; break;
										case 1: saveData[n+12] = skillKey21; break;
										case 2: saveData[n+12] = skillKey22; break;
										case 3: saveData[n+12] = skillKey23; break;
										case 4: saveData[n+12] = skillKey24; break;
										case 5: saveData[n+12] = skillKey25; break;
									}
								}
								else if(gameStatus.GetComponent<StatusScript>().inventory[n].ToString() == "skill_MomentaryBlow"){
									switch(UnityEngine.Random.Range(0, 6)){
										case 0: saveData[n+12] = skillKey30; break;
										case 1: saveData[n+12] = skillKey31; break;
										case 2: saveData[n+12] = skillKey32; break;
										case 3: saveData[n+12] = skillKey33; break;
										case 4: saveData[n+12] = skillKey34; break;
										case 5: saveData[n+12] = skillKey35; break;
									}
								}
								else if(gameStatus.GetComponent<StatusScript>().inventory[n].ToString() == "skill_SpreadImpact"){
									switch(UnityEngine.Random.Range(0, 6)){
										case 0: saveData[n+12] = skillKey40; break;
										case 1: saveData[n+12] = skillKey41; break;
										case 2: saveData[n+12] = skillKey42; break;
										case 3: saveData[n+12] = skillKey43; break;
										case 4: saveData[n+12] = skillKey44; break;
										case 5: saveData[n+12] = skillKey45; break;
									}
								}
								else{
									switch(UnityEngine.Random.Range(0, 6)){
										case 0: saveData[n+12] = skillKey50; break;
										case 1: saveData[n+12] = skillKey51; break;
										case 2: saveData[n+12] = skillKey52; break;
										case 3: saveData[n+12] = skillKey53; break;
										case 4: saveData[n+12] = skillKey54; break;
										case 5: saveData[n+12] = skillKey55; break;
									}
								}
							}
							
							// Slots 17-21 hold the five shop sold flags, indexed the same way as
							// skillIsSold.
							for(var o = 0; o < 5; o++){
								// Sold flag o is written to token o+17, so the shop's index 0
								// (DoubleStrafe) lands at 17 and index 4 (DecadeStrafe) at 21.
								if(gameStatus.GetComponent<StatusScript>().skillIsSold[o]){
									switch(UnityEngine.Random.Range(0, 6)){
										case 0: saveData[o+17] = trueKey0; break;
										case 1: saveData[o+17] = trueKey1; break;
										case 2: saveData[o+17] = trueKey2; break;
										case 3: saveData[o+17] = trueKey3; break;
										case 4: saveData[o+17] = trueKey4; break;
										case 5: saveData[o+17] = trueKey5; break;
									}
								}
								else{
									switch(UnityEngine.Random.Range(0, 6)){
										case 0: saveData[o+17] = falseKey0; break;
										case 1: saveData[o+17] = falseKey1; break;
										case 2: saveData[o+17] = falseKey2; break;
										case 3: saveData[o+17] = falseKey3; break;
										case 4: saveData[o+17] = falseKey4; break;
										case 5: saveData[o+17] = falseKey5; break;
									}
								}
							}

							// Slots 22-27 hold the points split into six decimal digits, most
							// significant first. Digit i gets offset 6-i, and missing leading
							// digits are written as the bare offset. For points 123456 every slot
							// holds 7. For points 420 the slots hold 6,5,4,7,4,1, and load
							// subtracts 6,5,4,3,2,1 to get "000420", which parses to 420. A digit
							// plus its offset can be two characters (9+6=15). Load reads the whole
							// middle, so this still decodes.
							switch(UnityEngine.Random.Range(0, 5)){
								// Each digit token uses the same prefix, number, suffix layout as
								// token 4. This is why the load code can slice every one of them
								// with Substring(10, Length - 22).
								case 0: saveData[22] = pointKey0; break;
								case 1: saveData[22] = pointKey1; break;
								case 2: saveData[22] = pointKey2; break;
								case 3: saveData[22] = pointKey3; break;
								case 4: saveData[22] = pointKey4; break;
							}
							// With six or more digits only the first six are read. Points of
							// 1,000,000 or more would lose their trailing digits when loaded.
							if(gameStatus.GetComponent<StatusScript>().points.ToString().Length >=6)
								saveData[22] += (int.Parse(gameStatus.GetComponent<StatusScript>().points.ToString().Substring(0, 1)) + 6).ToString();
							else
								saveData[22] += "6";
							// Suffix for token 22. The suffix must follow the digit so that load's
							// 12-character tail check finds it.
							switch(UnityEngine.Random.Range(0, 5)){
								case 0: saveData[22] += pointKey5; break;
								case 1: saveData[22] += pointKey6; break;
								case 2: saveData[22] += pointKey7; break;
								case 3: saveData[22] += pointKey8; break;
								case 4: saveData[22] += pointKey9; break;
							}

							// Token 23 holds the second digit of a six-digit value, or the first
							// digit when points has exactly five digits.
							switch(UnityEngine.Random.Range(0, 5)){
								case 0: saveData[23] = pointKey0; break;
								case 1: saveData[23] = pointKey1; break;
								case 2: saveData[23] = pointKey2; break;
								case 3: saveData[23] = pointKey3; break;
								case 4: saveData[23] = pointKey4; break;
							}
							// For example, with points 12345, which has five digits, token 22
							// holds the bare 6 and token 23 holds 1+5=6. Tokens 24-27 then hold
							// 2+4, 3+3, 4+2 and 5+1, so every token is 6. Load subtracts 6, 5, 4,
							// 3, 2, 1 to get "012345", which parses to 12345.
							if(gameStatus.GetComponent<StatusScript>().points.ToString().Length >= 6)
								saveData[23] += (int.Parse(gameStatus.GetComponent<StatusScript>().points.ToString().Substring(1, 1)) + 5).ToString();
							else if(gameStatus.GetComponent<StatusScript>().points.ToString().Length == 5)
								saveData[23] += (int.Parse(gameStatus.GetComponent<StatusScript>().points.ToString().Substring(0, 1)) + 5).ToString();
							else
								saveData[23] += "5";
							// Suffix for token 23, drawn independently of the prefix.
							switch(UnityEngine.Random.Range(0, 5)){
								case 0: saveData[23] += pointKey5; break;
								case 1: saveData[23] += pointKey6; break;
								case 2: saveData[23] += pointKey7; break;
								case 3: saveData[23] += pointKey8; break;
								case 4: saveData[23] += pointKey9; break;
							}

							// Token 24 takes the third digit of six, the second of five or the
							// first of four. Shorter values leave it as the bare offset 4.
							switch(UnityEngine.Random.Range(0, 5)){
								case 0: saveData[24] = pointKey0; break;
								case 1: saveData[24] = pointKey1; break;
								case 2: saveData[24] = pointKey2; break;
								case 3: saveData[24] = pointKey3; break;
								case 4: saveData[24] = pointKey4; break;
							}
							// For example, with points 7000, tokens 22 and 23 hold the bare 6 and
							// 5, token 24 holds 7+4=11, and tokens 25-27 hold 0+3, 0+2 and 0+1.
							// Decoding gives 0, 0, 7, 0, 0, 0, so "007000" parses back to 7000.
							if(gameStatus.GetComponent<StatusScript>().points.ToString().Length >= 6)
								saveData[24] += (int.Parse(gameStatus.GetComponent<StatusScript>().points.ToString().Substring(2, 1)) + 4).ToString();
							else if(gameStatus.GetComponent<StatusScript>().points.ToString().Length == 5)
								saveData[24] += (int.Parse(gameStatus.GetComponent<StatusScript>().points.ToString().Substring(1, 1)) + 4).ToString();
							else if(gameStatus.GetComponent<StatusScript>().points.ToString().Length == 4)
								saveData[24] += (int.Parse(gameStatus.GetComponent<StatusScript>().points.ToString().Substring(0, 1)) + 4).ToString();
							else
								saveData[24] += "4";
							// Suffix for token 24.
							switch(UnityEngine.Random.Range(0, 5)){
								case 0: saveData[24] += pointKey5; break;
								case 1: saveData[24] += pointKey6; break;
								case 2: saveData[24] += pointKey7; break;
								case 3: saveData[24] += pointKey8; break;
								case 4: saveData[24] += pointKey9; break;
							}
							
							// Token 25 is the fourth digit from the left when there are six, and
							// the leading digit when there are three.
							switch(UnityEngine.Random.Range(0, 5)){
								case 0: saveData[25] = pointKey0; break;
								case 1: saveData[25] = pointKey1; break;
								case 2: saveData[25] = pointKey2; break;
								case 3: saveData[25] = pointKey3; break;
								case 4: saveData[25] = pointKey4; break;
							}
							// For example, with points 420, which has three digits, token 25 gets
							// 4+3=7, token 26 gets 2+2=4 and token 27 gets 0+1=1. This matches the
							// 6,5,4,7,4,1 example above.
							if(gameStatus.GetComponent<StatusScript>().points.ToString().Length >= 6)
								saveData[25] += (int.Parse(gameStatus.GetComponent<StatusScript>().points.ToString().Substring(3, 1)) + 3).ToString();
							else if(gameStatus.GetComponent<StatusScript>().points.ToString().Length == 5)
								saveData[25] += (int.Parse(gameStatus.GetComponent<StatusScript>().points.ToString().Substring(2, 1)) + 3).ToString();
							else if(gameStatus.GetComponent<StatusScript>().points.ToString().Length == 4)
								saveData[25] += (int.Parse(gameStatus.GetComponent<StatusScript>().points.ToString().Substring(1, 1)) + 3).ToString();
							else if(gameStatus.GetComponent<StatusScript>().points.ToString().Length == 3)
								saveData[25] += (int.Parse(gameStatus.GetComponent<StatusScript>().points.ToString().Substring(0, 1)) + 3).ToString();
							else
								saveData[25] += "3";
							// Suffix for token 25.
							switch(UnityEngine.Random.Range(0, 5)){
								case 0: saveData[25] += pointKey5; break;
								case 1: saveData[25] += pointKey6; break;
								case 2: saveData[25] += pointKey7; break;
								case 3: saveData[25] += pointKey8; break;
								case 4: saveData[25] += pointKey9; break;
							}

							// Token 26 carries the second-to-last digit. It is only the bare
							// offset 2 when points is a single digit.
							switch(UnityEngine.Random.Range(0, 5)){
								case 0: saveData[26] = pointKey0; break;
								case 1: saveData[26] = pointKey1; break;
								case 2: saveData[26] = pointKey2; break;
								case 3: saveData[26] = pointKey3; break;
								case 4: saveData[26] = pointKey4; break;
							}
							// Each branch chooses the substring index from the digit count, so the
							// same decimal place always lands in the same token whatever the
							// length.
							if(gameStatus.GetComponent<StatusScript>().points.ToString().Length >= 6)
								saveData[26] += (int.Parse(gameStatus.GetComponent<StatusScript>().points.ToString().Substring(4, 1)) + 2).ToString();
							else if(gameStatus.GetComponent<StatusScript>().points.ToString().Length == 5)
								saveData[26] += (int.Parse(gameStatus.GetComponent<StatusScript>().points.ToString().Substring(3, 1)) + 2).ToString();
							else if(gameStatus.GetComponent<StatusScript>().points.ToString().Length == 4)
								saveData[26] += (int.Parse(gameStatus.GetComponent<StatusScript>().points.ToString().Substring(2, 1)) + 2).ToString();
							else if(gameStatus.GetComponent<StatusScript>().points.ToString().Length == 3)
								saveData[26] += (int.Parse(gameStatus.GetComponent<StatusScript>().points.ToString().Substring(1, 1)) + 2).ToString();
							else if(gameStatus.GetComponent<StatusScript>().points.ToString().Length == 2)
								saveData[26] += (int.Parse(gameStatus.GetComponent<StatusScript>().points.ToString().Substring(0, 1)) + 2).ToString();
							else
								saveData[26] += "2";
							// Suffix for token 26.
							switch(UnityEngine.Random.Range(0, 5)){
								case 0: saveData[26] += pointKey5; break;
								case 1: saveData[26] += pointKey6; break;
								case 2: saveData[26] += pointKey7; break;
								case 3: saveData[26] += pointKey8; break;
								case 4: saveData[26] += pointKey9; break;
							}
							
							// Token 27 always carries the last digit, so it is never a bare
							// offset.
							switch(UnityEngine.Random.Range(0, 5)){
								case 0: saveData[27] = pointKey0; break;
								case 1: saveData[27] = pointKey1; break;
								case 2: saveData[27] = pointKey2; break;
								case 3: saveData[27] = pointKey3; break;
								case 4: saveData[27] = pointKey4; break;
							}
							// With one digit, the else branch adds 1 to the whole points value.
							// For example, points 0 writes 1, and decoding gives "000000", which
							// parses to 0.
							if(gameStatus.GetComponent<StatusScript>().points.ToString().Length >= 6)
								saveData[27] += (int.Parse(gameStatus.GetComponent<StatusScript>().points.ToString().Substring(5, 1)) + 1).ToString();
							else if(gameStatus.GetComponent<StatusScript>().points.ToString().Length == 5)
								saveData[27] += (int.Parse(gameStatus.GetComponent<StatusScript>().points.ToString().Substring(4, 1)) + 1).ToString();
							else if(gameStatus.GetComponent<StatusScript>().points.ToString().Length == 4)
								saveData[27] += (int.Parse(gameStatus.GetComponent<StatusScript>().points.ToString().Substring(3, 1)) + 1).ToString();
							else if(gameStatus.GetComponent<StatusScript>().points.ToString().Length == 3)
								saveData[27] += (int.Parse(gameStatus.GetComponent<StatusScript>().points.ToString().Substring(2, 1)) + 1).ToString();
							else if(gameStatus.GetComponent<StatusScript>().points.ToString().Length == 2)
								saveData[27] += (int.Parse(gameStatus.GetComponent<StatusScript>().points.ToString().Substring(1, 1)) + 1).ToString();
							else
								saveData[27] += (gameStatus.GetComponent<StatusScript>().points + 1).ToString();
							// Suffix for token 27, which completes the six digit tokens.
							switch(UnityEngine.Random.Range(0, 5)){
								case 0: saveData[27] += pointKey5; break;
								case 1: saveData[27] += pointKey6; break;
								case 2: saveData[27] += pointKey7; break;
								case 3: saveData[27] += pointKey8; break;
								case 4: saveData[27] += pointKey9; break;
							}
	
							// Slot 28 holds the Report first-visit flag, and slots 29-30 hold
							// stage 4 and 5 completion. The first fill loop never reaches these
							// three slots, so saveData must be long enough for index 30.
							if(gameStatus.GetComponent<StatusScript>().ReportfirsStart){
								// ReportfirsStart becomes false once the Report overlay is
								// dismissed or a Report replay is watched.
								switch(UnityEngine.Random.Range(0, 6)){
									case 0: saveData[28] = trueKey0; break;
									case 1: saveData[28] = trueKey1; break;
									case 2: saveData[28] = trueKey2; break;
									case 3: saveData[28] = trueKey3; break;
									case 4: saveData[28] = trueKey4; break;
									case 5: saveData[28] = trueKey5; break;
								}
							}
							else{
								switch(UnityEngine.Random.Range(0, 6)){
									case 0: saveData[28] = falseKey0; break;
									case 1: saveData[28] = falseKey1; break;
									case 2: saveData[28] = falseKey2; break;
									case 3: saveData[28] = falseKey3; break;
									case 4: saveData[28] = falseKey4; break;
									case 5: saveData[28] = falseKey5; break;
								}
							}
							
							// Stage 4 completion is written here rather than next to stages 1-3,
							// because tokens 4-27 are already taken.
							if(gameStatus.GetComponent<StatusScript>().stage4Completed){
								switch(UnityEngine.Random.Range(0, 6)){
									case 0: saveData[29] = trueKey0; break;
									case 1: saveData[29] = trueKey1; break;
									case 2: saveData[29] = trueKey2; break;
									case 3: saveData[29] = trueKey3; break;
									case 4: saveData[29] = trueKey4; break;
									case 5: saveData[29] = trueKey5; break;
								}
							}
							else{
								switch(UnityEngine.Random.Range(0, 6)){
									case 0: saveData[29] = falseKey0; break;
									case 1: saveData[29] = falseKey1; break;
									case 2: saveData[29] = falseKey2; break;
									case 3: saveData[29] = falseKey3; break;
									case 4: saveData[29] = falseKey4; break;
									case 5: saveData[29] = falseKey5; break;
								}
							}
							
							// Token 30 is the last token in the file, so nothing is written after
							// it.
							if(gameStatus.GetComponent<StatusScript>().stage5Completed){
								switch(UnityEngine.Random.Range(0, 6)){
									case 0: saveData[30] = trueKey0; break;
									case 1: saveData[30] = trueKey1; break;
									case 2: saveData[30] = trueKey2; break;
									case 3: saveData[30] = trueKey3; break;
									case 4: saveData[30] = trueKey4; break;
									case 5: saveData[30] = trueKey5; break;
								}
							}
							else{
								switch(UnityEngine.Random.Range(0, 6)){
									case 0: saveData[30] = falseKey0; break;
									case 1: saveData[30] = falseKey1; break;
									case 2: saveData[30] = falseKey2; break;
									case 3: saveData[30] = falseKey3; break;
									case 4: saveData[30] = falseKey4; break;
									case 5: saveData[30] = falseKey5; break;
								}
							}
							
							// Tokens 0-29 are each followed by one space, and token 30 is last
							// with no trailing space. Load splits on that single space, so no key
							// may contain one.
							allData = string.Empty;
							// The loop adds 30 separators for 31 tokens. For example, tokens A, B
							// … then the last one give "A B … last". Load reads exactly indices
							// 0-30, so the count must stay at 31.
							for(var k = 0; k < 30; k++) allData += (saveData[k] + " ");
							// The last token is added without a trailing space, so splitting the
							// line gives exactly 31 entries and no empty one at the end.
							allData += saveData[30];
							// The whole line is written in one Write call. Save adds no newline,
							// so the file holds only the tokens and separators.
							streamWriter.Write(allData);
							// Close flushes the buffered text to disk and releases the file, so a
							// load straight afterwards reads the complete line.
							streamWriter.Close();

							// Raises the "game saved" dialog drawn further down this page. It also
							// blocks other buttons until OK is pressed.
							gameSaved = true;
							
							// Logged after the writer is closed, so the message only appears once
							// the data has been written.
							Debug.Log("Game saved.");
						}
						
						// Gated by enableClick like the other Main buttons, so it can't run while
						// either dialog is open.
						if(GUI.Button(new Rect(180,630,125,47), GUIContent.none, loadGameButton) && enableClick){
							// Any exception anywhere in loading, not only a missing file, lands in
							// the catch and shows the no-file dialog. Fields already applied
							// before the exception keep their loaded values.
							try{
								// Set before reading so the loading overlay and input lock start
								// in the next GUI event. The catch clears it again.
								isLoading = true;

								// File.OpenText throws when the file doesn't exist, which is the
								// usual way into the catch below.
								StreamReader sr = File.OpenText(fileLocation + "/" + fileName);
								// The whole file is read as one string. A newline added to the
								// file would remain on token 30, so that token would match no key
								// and only be logged.
								string input = sr.ReadToEnd();
								// The reader is closed before decoding starts, so the file is not
								// held open while StatusScript is being updated.
								sr.Close();
								
								// The char overload of Split keeps empty entries, so a double
								// space would shift every later slot.
								saveData = input.Split(" "[0]);
								
								// Each boolean slot decodes to true or false only if it matches
								// one of its keys. Anything else is only logged, and the existing
								// value in StatusScript is kept.
								if(saveData[0] == trueKey0 || saveData[0] == trueKey1 || saveData[0] == trueKey2 || saveData[0] == trueKey3 || saveData[0] == trueKey4 || saveData[0] == trueKey5){
									// A file with fewer than 31 tokens throws
									// IndexOutOfRangeException at the first missing index. Slots
									// decoded before that point keep their new values.
									gameStatus.GetComponent<StatusScript>().tutCompleted = true;
								}
								else if(saveData[0] == falseKey0 || saveData[0] == falseKey1 || saveData[0] == falseKey2 || saveData[0] == falseKey3 || saveData[0] == falseKey4 || saveData[0] == falseKey5){
									gameStatus.GetComponent<StatusScript>().tutCompleted = false;
								}
								else Debug.Log("File corrupted!");
								
								// Stage 1 completion decodes from token 1 by the same true or
								// false key test.
								if(saveData[1] == trueKey0 || saveData[1] == trueKey1 || saveData[1] == trueKey2 || saveData[1] == trueKey3 || saveData[1] == trueKey4 || saveData[1] == trueKey5){
									gameStatus.GetComponent<StatusScript>().stage1Completed = true;
								}
								else if(saveData[1] == falseKey0 || saveData[1] == falseKey1 || saveData[1] == falseKey2 || saveData[1] == falseKey3 || saveData[1] == falseKey4 || saveData[1] == falseKey5){
									gameStatus.GetComponent<StatusScript>().stage1Completed = false;
								}
								else Debug.Log("File corrupted!");
								
								// Token 2 restores stage2Completed.
								if(saveData[2] == trueKey0 || saveData[2] == trueKey1 || saveData[2] == trueKey2 || saveData[2] == trueKey3 || saveData[2] == trueKey4 || saveData[2] == trueKey5){
									gameStatus.GetComponent<StatusScript>().stage2Completed = true;
								}
								else if(saveData[2] == falseKey0 || saveData[2] == falseKey1 || saveData[2] == falseKey2 || saveData[2] == falseKey3 || saveData[2] == falseKey4 || saveData[2] == falseKey5){
									gameStatus.GetComponent<StatusScript>().stage2Completed = false;
								}
								else Debug.Log("File corrupted!");
							
								// Token 3 restores stage3Completed.
								if(saveData[3] == trueKey0 || saveData[3] == trueKey1 || saveData[3] == trueKey2 || saveData[3] == trueKey3 || saveData[3] == trueKey4 || saveData[3] == trueKey5){
									gameStatus.GetComponent<StatusScript>().stage3Completed = true;
								}
								else if(saveData[3] == falseKey0 || saveData[3] == falseKey1 || saveData[3] == falseKey2 || saveData[3] == falseKey3 || saveData[3] == falseKey4 || saveData[3] == falseKey5){
									gameStatus.GetComponent<StatusScript>().stage3Completed = false;
								}
								else Debug.Log("File corrupted!");
							
								// currentStage is restored only when both the 10-character prefix
								// and the 12-character suffix are valid point keys and the middle
								// parses as non-negative. A token shorter than 22 characters makes
								// Substring throw, which ends the load through the catch.
								if(saveData[4].Substring(0, 10) == pointKey0 || saveData[4].Substring(0, 10) == pointKey1 || saveData[4].Substring(0, 10) == pointKey2 || saveData[4].Substring(0, 10) == pointKey3 || saveData[4].Substring(0, 10) == pointKey4){
									// The suffix is read from Length-12, so a token of 10 or 11
									// characters has already passed the prefix test and throws
									// here.
									if(saveData[4].Substring(saveData[4].Length-12, 12) == pointKey5 || saveData[4].Substring(saveData[4].Length-12, 12) == pointKey6 || saveData[4].Substring(saveData[4].Length-12, 12) == pointKey7 || saveData[4].Substring(saveData[4].Length-12, 12) == pointKey8 || saveData[4].Substring(saveData[4].Length-12, 12) == pointKey9){
										// For a token of exactly 22 characters the middle is
										// empty, and int.Parse throws FormatException, which also
										// ends up in the catch. A non-numeric middle fails in the
										// same way.
										if(int.Parse(saveData[4].Substring(10, saveData[4].Length - 22)) >= 0){
											// The middle is parsed a second time to assign it. The
											// result is the same number that passed the check
											// above.
											gameStatus.GetComponent<StatusScript>().currentStage = int.Parse(saveData[4].Substring(10, saveData[4].Length - 22));
										}
										else Debug.Log("File corrupted!");
									}
									else Debug.Log("File corrupted!");
								}
								else Debug.Log("File corrupted!");
							
								// Token 5 restores the Main first-visit flag. A true key shows the
								// overlay again only where the local mainFirstStart flag is taken
								// from StatusScript.
								if(saveData[5] == trueKey0 || saveData[5] == trueKey1 || saveData[5] == trueKey2 || saveData[5] == trueKey3 || saveData[5] == trueKey4 || saveData[5] == trueKey5){
									gameStatus.GetComponent<StatusScript>().MainfirsStart = true;
								}
								else if(saveData[5] == falseKey0 || saveData[5] == falseKey1 || saveData[5] == falseKey2 || saveData[5] == falseKey3 || saveData[5] == falseKey4 || saveData[5] == falseKey5){
									gameStatus.GetComponent<StatusScript>().MainfirsStart = false;
								}
								else Debug.Log("File corrupted!");
							
								// Token 6 restores ShopfirsStart.
								if(saveData[6] == trueKey0 || saveData[6] == trueKey1 || saveData[6] == trueKey2 || saveData[6] == trueKey3 || saveData[6] == trueKey4 || saveData[6] == trueKey5){
									gameStatus.GetComponent<StatusScript>().ShopfirsStart = true;
								}
								else if(saveData[6] == falseKey0 || saveData[6] == falseKey1 || saveData[6] == falseKey2 || saveData[6] == falseKey3 || saveData[6] == falseKey4 || saveData[6] == falseKey5){
									gameStatus.GetComponent<StatusScript>().ShopfirsStart = false;
								}
								else Debug.Log("File corrupted!");
							
								// Token 7 restores StatusfirsStart.
								if(saveData[7] == trueKey0 || saveData[7] == trueKey1 || saveData[7] == trueKey2 || saveData[7] == trueKey3 || saveData[7] == trueKey4 || saveData[7] == trueKey5){
									gameStatus.GetComponent<StatusScript>().StatusfirsStart = true;
								}
								else if(saveData[7] == falseKey0 || saveData[7] == falseKey1 || saveData[7] == falseKey2 || saveData[7] == falseKey3 || saveData[7] == falseKey4 || saveData[7] == falseKey5){
									gameStatus.GetComponent<StatusScript>().StatusfirsStart = false;
								}
								else Debug.Log("File corrupted!");
							
								// Each equipped slot is set from its key family. An unknown key
								// leaves that slot unchanged and only logs.
								for(var l = 0; l < 4; l++){
									// Equipped slot l is read from token l+8, which mirrors the
									// save loop.
									if(saveData[l+8] == skillKey00 || saveData[l+8] == skillKey01 || saveData[l+8] == skillKey02 || saveData[l+8] == skillKey03 || saveData[l+8] == skillKey04 || saveData[l+8] == skillKey05){
										gameStatus.GetComponent<StatusScript>().skillIndex[l] = "skill_ChalkThrowing";
									}
									else if(saveData[l+8] == skillKey10 || saveData[l+8] == skillKey11 || saveData[l+8] == skillKey12 || saveData[l+8] == skillKey13 || saveData[l+8] == skillKey14 || saveData[l+8] == skillKey15){
										gameStatus.GetComponent<StatusScript>().skillIndex[l] = "skill_DoubleStrafe";
									}
									else if(saveData[l+8] == skillKey20 || saveData[l+8] == skillKey21 || saveData[l+8] == skillKey22 || saveData[l+8] == skillKey23 || saveData[l+8] == skillKey24 || saveData[l+8] == skillKey25){
										gameStatus.GetComponent<StatusScript>().skillIndex[l] = "skill_DecadeStrafe";
									}
									else if(saveData[l+8] == skillKey30 || saveData[l+8] == skillKey31 || saveData[l+8] == skillKey32 || saveData[l+8] == skillKey33 || saveData[l+8] == skillKey34 || saveData[l+8] == skillKey35){
										gameStatus.GetComponent<StatusScript>().skillIndex[l] = "skill_MomentaryBlow";
									}
									else if(saveData[l+8] == skillKey40 || saveData[l+8] == skillKey41 || saveData[l+8] == skillKey42 || saveData[l+8] == skillKey43 || saveData[l+8] == skillKey44 || saveData[l+8] == skillKey45){
										gameStatus.GetComponent<StatusScript>().skillIndex[l] = "skill_SpreadImpact";
									}
									else if(saveData[l+8] == skillKey50 || saveData[l+8] == skillKey51 || saveData[l+8] == skillKey52 || saveData[l+8] == skillKey53 || saveData[l+8] == skillKey54 || saveData[l+8] == skillKey55){
										gameStatus.GetComponent<StatusScript>().skillIndex[l] = "skill_EraserGrenade";
									}
									else if(saveData[l+8] == skillKey60 || saveData[l+8] == skillKey61 || saveData[l+8] == skillKey62 || saveData[l+8] == skillKey63 || saveData[l+8] == skillKey64 || saveData[l+8] == skillKey65){
										// Family 6 is the only family that decodes to "none". Any
										// equipped name that save didn't recognise comes back as
										// an empty slot.
										gameStatus.GetComponent<StatusScript>().skillIndex[l] = "none";
									}
									else Debug.Log("File corrupted!");
								}
							
								// Inventory is rebuilt from scratch in file order. Blank keys are
								// skipped, so empty save slots don't add entries.
								gameStatus.GetComponent<StatusScript>().inventory.Clear();
								
								// Exactly tokens 12-16 are read. Together with the Clear above,
								// the loaded inventory holds at most five entries, in the order
								// they were saved.
								for(var j = 0; j < 5; j++){
									if(saveData[j+12] == skillKey00 || saveData[j+12] == skillKey01 || saveData[j+12] == skillKey02 || saveData[j+12] == skillKey03 || saveData[j+12] == skillKey04 || saveData[j+12] == skillKey05){
										// Push adds each recognised skill at the end, so inventory
										// order after load follows token order.
										gameStatus.GetComponent<StatusScript>().inventory.Push("skill_ChalkThrowing");
									}
									else if(saveData[j+12] == skillKey10 || saveData[j+12] == skillKey11 || saveData[j+12] == skillKey12 || saveData[j+12] == skillKey13 || saveData[j+12] == skillKey14 || saveData[j+12] == skillKey15){
										gameStatus.GetComponent<StatusScript>().inventory.Push("skill_DoubleStrafe");
									}
									else if(saveData[j+12] == skillKey20 || saveData[j+12] == skillKey21 || saveData[j+12] == skillKey22 || saveData[j+12] == skillKey23 || saveData[j+12] == skillKey24 || saveData[j+12] == skillKey25){
										gameStatus.GetComponent<StatusScript>().inventory.Push("skill_DecadeStrafe");
									}
									else if(saveData[j+12] == skillKey30 || saveData[j+12] == skillKey31 || saveData[j+12] == skillKey32 || saveData[j+12] == skillKey33 || saveData[j+12] == skillKey34 || saveData[j+12] == skillKey35){
										gameStatus.GetComponent<StatusScript>().inventory.Push("skill_MomentaryBlow");
									}
									else if(saveData[j+12] == skillKey40 || saveData[j+12] == skillKey41 || saveData[j+12] == skillKey42 || saveData[j+12] == skillKey43 || saveData[j+12] == skillKey44 || saveData[j+12] == skillKey45){
										gameStatus.GetComponent<StatusScript>().inventory.Push("skill_SpreadImpact");
									}
									else if(saveData[j+12] == skillKey50 || saveData[j+12] == skillKey51 || saveData[j+12] == skillKey52 || saveData[j+12] == skillKey53 || saveData[j+12] == skillKey54 || saveData[j+12] == skillKey55){
										gameStatus.GetComponent<StatusScript>().inventory.Push("skill_EraserGrenade");
									}
									else{
										// Blank keys mean an empty slot and are not an error. Any
										// other unknown token is logged and skipped.
										if(saveData[j+12] != blankKey0 && saveData[j+12] != blankKey1 && saveData[j+12] != blankKey2 && saveData[j+12] != blankKey3 && saveData[j+12] != blankKey4 && saveData[j+12] != blankKey5)
											Debug.Log("File corrupted!");
									}
								}
								
								// Sold flag p comes from token p+17, matching the save loop's
								// index o.
								for(var p = 0; p < 5; p++){
									if(saveData[p+17] == trueKey0 || saveData[p+17] == trueKey1 || saveData[p+17] == trueKey2 || saveData[p+17] == trueKey3 || saveData[p+17] == trueKey4 || saveData[p+17] == trueKey5){
										gameStatus.GetComponent<StatusScript>().skillIsSold[p] = true;
									}
									else if(saveData[p+17] == falseKey0 || saveData[p+17] == falseKey1 || saveData[p+17] == falseKey2 || saveData[p+17] == falseKey3 || saveData[p+17] == falseKey4 || saveData[p+17] == falseKey5){
										gameStatus.GetComponent<StatusScript>().skillIsSold[p] = false;
									}
									else Debug.Log("File corrupted!");
								}
								
								// Points are replaced only if all six digit tokens have valid
								// prefix and suffix keys and non-negative middles. Otherwise the
								// previous points value stays.
								if(saveData[22].Substring(0, 10) == pointKey0 || saveData[22].Substring(0, 10) == pointKey1 || saveData[22].Substring(0, 10) == pointKey2 || saveData[22].Substring(0, 10) == pointKey3 || saveData[22].Substring(0, 10) == pointKey4){
									// The ten-deep nesting checks tokens 22 to 27 in order. Each
									// failure point has its own log line, and every path to the
									// assignment needs all twelve key checks to pass.
									if(saveData[22].Substring(saveData[22].Length-12, 12) == pointKey5 || saveData[22].Substring(saveData[22].Length-12, 12) == pointKey6 || saveData[22].Substring(saveData[22].Length-12, 12) == pointKey7 || saveData[22].Substring(saveData[22].Length-12, 12) == pointKey8 || saveData[22].Substring(saveData[22].Length-12, 12) == pointKey9){
										if(saveData[23].Substring(0, 10) == pointKey0 || saveData[23].Substring(0, 10) == pointKey1 || saveData[23].Substring(0, 10) == pointKey2 || saveData[23].Substring(0, 10) == pointKey3 || saveData[23].Substring(0, 10) == pointKey4){
											if(saveData[23].Substring(saveData[23].Length-12, 12) == pointKey5 || saveData[23].Substring(saveData[23].Length-12, 12) == pointKey6 || saveData[23].Substring(saveData[23].Length-12, 12) == pointKey7 || saveData[23].Substring(saveData[23].Length-12, 12) == pointKey8 || saveData[23].Substring(saveData[23].Length-12, 12) == pointKey9){
												if(saveData[24].Substring(0, 10) == pointKey0 || saveData[24].Substring(0, 10) == pointKey1 || saveData[24].Substring(0, 10) == pointKey2 || saveData[24].Substring(0, 10) == pointKey3 || saveData[24].Substring(0, 10) == pointKey4){
													if(saveData[24].Substring(saveData[24].Length-12, 12) == pointKey5 || saveData[24].Substring(saveData[24].Length-12, 12) == pointKey6 || saveData[24].Substring(saveData[24].Length-12, 12) == pointKey7 || saveData[24].Substring(saveData[24].Length-12, 12) == pointKey8 || saveData[24].Substring(saveData[24].Length-12, 12) == pointKey9){
														if(saveData[25].Substring(0, 10) == pointKey0 || saveData[25].Substring(0, 10) == pointKey1 || saveData[25].Substring(0, 10) == pointKey2 || saveData[25].Substring(0, 10) == pointKey3 || saveData[25].Substring(0, 10) == pointKey4){
															if(saveData[25].Substring(saveData[25].Length-12, 12) == pointKey5 || saveData[25].Substring(saveData[25].Length-12, 12) == pointKey6 || saveData[25].Substring(saveData[25].Length-12, 12) == pointKey7 || saveData[25].Substring(saveData[25].Length-12, 12) == pointKey8 || saveData[25].Substring(saveData[25].Length-12, 12) == pointKey9){
																if(saveData[26].Substring(0, 10) == pointKey0 || saveData[26].Substring(0, 10) == pointKey1 || saveData[26].Substring(0, 10) == pointKey2 || saveData[26].Substring(0, 10) == pointKey3 || saveData[26].Substring(0, 10) == pointKey4){
																	if(saveData[26].Substring(saveData[26].Length-12, 12) == pointKey5 || saveData[26].Substring(saveData[26].Length-12, 12) == pointKey6 || saveData[26].Substring(saveData[26].Length-12, 12) == pointKey7 || saveData[26].Substring(saveData[26].Length-12, 12) == pointKey8 || saveData[26].Substring(saveData[26].Length-12, 12) == pointKey9){
																		// Token 27 is the last digit token. Its prefix and
																		// suffix are the final two checks before the middles
																		// are parsed.
																		if(saveData[27].Substring(0, 10) == pointKey0 || saveData[27].Substring(0, 10) == pointKey1 || saveData[27].Substring(0, 10) == pointKey2 || saveData[27].Substring(0, 10) == pointKey3 || saveData[27].Substring(0, 10) == pointKey4){
																			if(saveData[27].Substring(saveData[27].Length-12, 12) == pointKey5 || saveData[27].Substring(saveData[27].Length-12, 12) == pointKey6 || saveData[27].Substring(saveData[27].Length-12, 12) == pointKey7 || saveData[27].Substring(saveData[27].Length-12, 12) == pointKey8 || saveData[27].Substring(saveData[27].Length-12, 12) == pointKey9){
																				// Each middle minus its offset is concatenated as
																				// text and then parsed. A decoded value outside 0-9
																				// would therefore shift the number rather than fail.
																				if(int.Parse(saveData[22].Substring(10, saveData[22].Length - 22))>= 0 && int.Parse(saveData[23].Substring(10, saveData[23].Length - 22)) >= 0 && int.Parse(saveData[24].Substring(10, saveData[24].Length - 22)) >= 0 && int.Parse(saveData[25].Substring(10, saveData[25].Length - 22)) >= 0 && int.Parse(saveData[26].Substring(10, saveData[26].Length - 22)) >= 0 && int.Parse(saveData[27].Substring(10, saveData[27].Length - 22)) >= 0)
																					gameStatus.GetComponent<StatusScript>().points = int.Parse((int.Parse(saveData[22].Substring(10, (saveData[22].Length - 22))) - 6).ToString() + (int.Parse(saveData[23].Substring(10, (saveData[23].Length - 22))) - 5).ToString() + (int.Parse(saveData[24].Substring(10, (saveData[24].Length - 22))) - 4).ToString() + (int.Parse(saveData[25].Substring(10, (saveData[25].Length - 22))) - 3).ToString() + (int.Parse(saveData[26].Substring(10, (saveData[26].Length - 22))) - 2).ToString() + (int.Parse(saveData[27].Substring(10, (saveData[27].Length - 22))) - 1).ToString());
																				else Debug.Log("File corrupted!");
																			}
																			else Debug.Log("File corrupted!");
																		}
																		else Debug.Log("File corrupted!");
																	}
																	else Debug.Log("File corrupted!");
																}
																else Debug.Log("File corrupted!");
															}
															else Debug.Log("File corrupted!");
														}
														else Debug.Log("File corrupted!");
													}
													else Debug.Log("File corrupted!");
												}
												else Debug.Log("File corrupted!");
											}
											else Debug.Log("File corrupted!");
										}
										else Debug.Log("File corrupted!");
									}
									else Debug.Log("File corrupted!");
								}
								else Debug.Log("File corrupted!");
								
								// Token 28 restores ReportfirsStart.
								if(saveData[28] == trueKey0 || saveData[28] == trueKey1 || saveData[28] == trueKey2 || saveData[28] == trueKey3 || saveData[28] == trueKey4 || saveData[28] == trueKey5){
									gameStatus.GetComponent<StatusScript>().ReportfirsStart = true;
								}
								else if(saveData[28] == falseKey0 || saveData[28] == falseKey1 || saveData[28] == falseKey2 || saveData[28] == falseKey3 || saveData[28] == falseKey4 || saveData[28] == falseKey5){
									gameStatus.GetComponent<StatusScript>().ReportfirsStart = false;
								}
								else Debug.Log("File corrupted!");
							
								// Token 29 restores stage4Completed, which unlocks the Stage 5 row
								// on the next event.
								if(saveData[29] == trueKey0 || saveData[29] == trueKey1 || saveData[29] == trueKey2 || saveData[29] == trueKey3 || saveData[29] == trueKey4 || saveData[29] == trueKey5){
									gameStatus.GetComponent<StatusScript>().stage4Completed = true;
								}
								else if(saveData[29] == falseKey0 || saveData[29] == falseKey1 || saveData[29] == falseKey2 || saveData[29] == falseKey3 || saveData[29] == falseKey4 || saveData[29] == falseKey5){
									gameStatus.GetComponent<StatusScript>().stage4Completed = false;
								}
								else Debug.Log("File corrupted!");
							
								// Token 30 restores stage5Completed, which only controls the last
								// tick.
								if(saveData[30] == trueKey0 || saveData[30] == trueKey1 || saveData[30] == trueKey2 || saveData[30] == trueKey3 || saveData[30] == trueKey4 || saveData[30] == trueKey5){
									gameStatus.GetComponent<StatusScript>().stage5Completed = true;
								}
								else if(saveData[30] == falseKey0 || saveData[30] == falseKey1 || saveData[30] == falseKey2 || saveData[30] == falseKey3 || saveData[30] == falseKey4 || saveData[30] == falseKey5){
									gameStatus.GetComponent<StatusScript>().stage5Completed = false;
								}
								else Debug.Log("File corrupted!");
							
								// Clear the stage choice so a stage that is now locked can't be
								// started.
								selectedStage = -1;
								
								// Logged only when decoding ran to the end without an exception.
								// Corrupt tokens along the way have only added their own log
								// lines.
								Debug.Log("Game loaded.");
								// loadInfo takes over after a successful load. isLoading stays
								// true here and is not cleared in this method.
								StartCoroutine(loadInfo(1));
							}
							catch(System.Exception){
								// The same message is logged for every exception caught here, not
								// just a missing file.
								Debug.Log("File not found.");
								// Clearing the flag drops the loading overlay and lets the pages
								// draw again on the next event.
								isLoading = false;
								// The no-file dialog is checked further down this same branch, so
								// it is drawn in this same event.
								noFile = true;
							}
						}
						
						// The check on selectedStage is inside, so the start button is always
						// drawn and clickable but does nothing with no stage chosen.
						if(GUI.Button(new Rect(630,630,125,47), GUIContent.none, startGameButton) && enableClick){
							// Only stages 0-5 start a game. -1, meaning nothing selected, ignores
							// the button.
							if(selectedStage == 0 || selectedStage == 1 || selectedStage == 2 || selectedStage == 3 || selectedStage == 4 || selectedStage == 5){
								// The sound plays only for a valid stage, so clicking with nothing
								// selected stays silent.
								audio.PlayOneShot(cursurSound1);
								// addStageNum runs before every stage start, including the
								// tutorial.
								gameStatus.GetComponent<StatusScript>().addStageNum();
								
								// Every case follows the same order: set isLoading, call
								// ChangeStgSelected with the stage number, then load the scene.
								switch(selectedStage){
									case 0:
										// isLoading is set before the scene load is requested, so
										// any GUI event that runs before the scene changes shows
										// the loading overlay and no buttons.
										isLoading = true;
										// The tutorial flag is set on the object found by name
										// "Status(Clone)" rather than through gameStatus. This
										// only matches if that object is the one gameStatus refers
										// to.
										GameObject.Find("Status(Clone)").GetComponent<StatusScript>().isTut = true;
										// ChangeStgSelected receives the same number as
										// selectedStage, and LoadLevel receives the mapped scene
										// index.
										gameStatus.GetComponent<StatusScript>().ChangeStgSelected(0);
										// Stage numbers don't map to build indices in order: 0→5,
										// 1→1, 2→6, 3→7, 4→8, 5→9.
										Application.LoadLevel(5);
										break;

									case 1:
										isLoading = true;
										gameStatus.GetComponent<StatusScript>().ChangeStgSelected(1);
										// Stage 1 is the only stage whose number and scene index
										// are the same.
										Application.LoadLevel(1);
										break;

									case 2:
										isLoading = true;
										gameStatus.GetComponent<StatusScript>().ChangeStgSelected(2);
										Application.LoadLevel(6);
										break;

									case 3:
										isLoading = true;
										gameStatus.GetComponent<StatusScript>().ChangeStgSelected(3);
										Application.LoadLevel(7);
										break;

									case 4:
										isLoading = true;
										gameStatus.GetComponent<StatusScript>().ChangeStgSelected(4);
										Application.LoadLevel(8);
										break;

									case 5:
										isLoading = true;
										gameStatus.GetComponent<StatusScript>().ChangeStgSelected(5);
										Application.LoadLevel(9);
										break;
								}
							}
						}

						// Modal dialog drawn after the page. It disables enableClick so page
						// buttons stop responding next frame, while its own OK button ignores
						// enableClick.
						if(noFile){
							// Turning enableClick off here blocks the Main buttons from the next
							// event. The OK button below turns it back on.
							enableClick = false;
							// 70% alpha dim over the whole real screen, then full alpha and the
							// scaled matrix are restored for the dialog itself.
							GUI.color = new Color(GUI.color.r, GUI.color.g, GUI.color.b, 0.7f);
							// The dim layer covers the real screen, so it needs the unscaled
							// matrix captured at the top of OnGUI.
							GUI.matrix = tempGUIMatrix;
							// StretchToFill stretches the texture to the screen's exact size,
							// unlike the ScaleAndCrop used by the tutorial overlays.
							GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), messageBackground, ScaleMode.StretchToFill, true, 0);
							GUI.color = new Color(GUI.color.r, GUI.color.g, GUI.color.b, 1);
							// The scaled matrix is rebuilt with the same formula as at the top, so
							// the dialog lines up with the page layout.
							GUI.matrix = Matrix4x4.TRS (new Vector3(0,0,0),Quaternion.identity, new Vector3(Screen.height/nativeVerticalResolution, Screen.height/nativeVerticalResolution, 1)); 
							// The dialog panel is 600 by 220 at (350, 300) in native units. The OK
							// button at (580, 430) falls inside it.
							GUI.Label(new Rect(350, 300, 600, 220), noFileGUI);
							// This button doesn't check enableClick, because that flag is off
							// while the dialog is showing.
							if(GUI.Button(new Rect(580, 430, 105, 42), GUIContent.none, okButton)){
								audio.PlayOneShot(cursurSound1);
								// Re-enabling clicks before clearing the flag has the same effect
								// in either order, because the dialog stops drawing from the next
								// event.
								enableClick = true;
								// Clearing noFile removes the dim layer and the panel from the
								// next event.
								noFile = false;
							}
						}
						
						// Same modal layout as the no-file dialog. If both flags are set, both
						// draw on top of each other.
						if(gameSaved){
							// The saved dialog is set at the end of the save button's handler, so
							// it first appears in the same event as the click.
							enableClick = false;
							GUI.color = new Color(GUI.color.r, GUI.color.g, GUI.color.b, 0.7f);
							GUI.matrix = tempGUIMatrix;
							GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), messageBackground, ScaleMode.StretchToFill, true, 0);
							GUI.color = new Color(GUI.color.r, GUI.color.g, GUI.color.b, 1);
							GUI.matrix = Matrix4x4.TRS (new Vector3(0,0,0),Quaternion.identity, new Vector3(Screen.height/nativeVerticalResolution, Screen.height/nativeVerticalResolution, 1)); 
							// The dialog uses the same panel rect as the no-file dialog, so the
							// two coincide exactly when both are shown.
							GUI.Label(new Rect(350, 300, 600, 220), gameSavedGUI);
							if(GUI.Button(new Rect(580, 430, 105, 42), GUIContent.none, okButton)){
								audio.PlayOneShot(cursurSound1);
								enableClick = true;
								// Clearing gameSaved closes the dialog. The file on disk is not
								// touched again.
								gameSaved = false;
							}
						}
						
					}
				// Ends the Main case. The dialogs above are drawn only while the Main page is
				// active.
				break;
				
				// The Shop lists five skills in a scroll view, with a details button, a buy
				// button, a description panel and an equip-slot prompt.
				case "Shop":
					///////////////////////  SHOP  //////////////////////////
					
					if(shopFirstStart){
						// The overlay uses the unscaled matrix. canClick is not changed, unlike on
						// the Main and Report overlays.
						GUI.matrix = tempGUIMatrix;
						GUI.color = new Color(GUI.color.r, GUI.color.g, GUI.color.b, tutorialFadeIn);
						GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), shopTut, ScaleMode.ScaleAndCrop, true, 0);
						
						// Same fade-then-key-press dismissal as the Main overlay. This overlay
						// doesn't set canClick.
						if(GUI.color.a < 1) tutorialFadeIn += Time.deltaTime;
						else if(Input.anyKeyDown){
							tutorialFadeIn = 0;
							// From the next event the shop contents draw instead of the overlay.
							shopFirstStart = false;
							// Persisted so saving records that the Shop tutorial has been seen.
							gameStatus.GetComponent<StatusScript>().ShopfirsStart = false;
							// Started once, on the event that closes the overlay.
							StartCoroutine(WaitForAWhile());
						}

					}
					else{

						// This matches the Main page, so a slot picked on Status is forgotten when
						// the player comes here.
						selectedSkillSlot = -1;
						
						// The Shop page artwork fills the same rect as the other pages' artwork.
						GUI.Label (new Rect (5, 5, 800, 760), LW_Shop);
						
						// The Main button position comes from mainButtonOffSet, so it sits
						// wherever the other pages place their Main button.
						if(GUI.Button(new Rect(mainButtonOffSet.x, mainButtonOffSet.y, 160, 50), GUIContent.none, guiSkin_Main) && enableClick){
							audio.PlayOneShot(cursurSound1);
							// Leaving the shop resets the description panel, so it opens empty
							// next time.
							description = -1;
							// guiStatus changes after description is reset, so the panel is closed
							// when the Shop next opens.
							guiStatus = "Main";
						}
						
						// Same reset of description before switching, here to Status.
						if(GUI.Button(new Rect(statusButtonOffSet.x, statusButtonOffSet.y, 160, 50), GUIContent.none, guiSkin_Status) && enableClick){
							audio.PlayOneShot(cursurSound1);
							description = -1;
							guiStatus = "Status";
						}
						
						// Same reset before switching to Report.
						if(GUI.Button(new Rect(reportButtonOffSet.x, reportButtonOffSet.y, 160, 50), GUIContent.none, guiSkin_Report) && enableClick){
							audio.PlayOneShot(cursurSound1);
							description = -1;
							guiStatus = "Report";
						}
						
						// The scroll content rect is fixed at 500 high from y=90. Rows placed
						// beyond it can't be scrolled to.
						scrollViewVector = GUI.BeginScrollView (new Rect(0,100,780,400), scrollViewVector, new Rect(0,90, 100, 500));

						// Index 0 of the sold flags is DoubleStrafe. The shop order (0
						// DoubleStrafe, 1 SpreadImpact, 2 MomentaryBlow, 3 EraserGrenade, 4
						// DecadeStrafe) must match the index used everywhere skillIsSold is read
						// or saved.
						if(gameStatus.GetComponent<StatusScript>().ReturnSkillIsSoldValue(0))
							GUI.Label(new Rect(50, 100, skill_DoubleStrafe.width, skill_DoubleStrafe.height), skill_DoubleStrafe_sold);
						else {
							// The row's controls are centred vertically on a 42-pixel control
							// height against the skill texture's height.
							GUI.TextArea(new Rect(425,100+(skill_DoubleStrafe.height-42)/2,100,42), "5000 P", characterStyle);
							
							// skillIsSele holds untyped values, so each one is cast to bool here.
							if(!(bool)skillIsSele[0])
								GUI.Label(new Rect(50, 100, skill_DoubleStrafe.width, skill_DoubleStrafe.height), skill_DoubleStrafe);
							else
								GUI.Label(new Rect(50, 100, skill_DoubleStrafe_sele.width, skill_DoubleStrafe_sele.height), skill_DoubleStrafe_sele);
							
							// The details button is at x=530 and the buy button at x=635, each 105
							// wide. Its y is centred with the same formula as the price box.
							if(GUI.Button(new Rect(530,100+(skill_DoubleStrafe.height-42)/2,105,42), GUIContent.none, detailsButtonStyle) && enableClick){
								// description takes the row's shop index, so the description
								// switch below shows this skill's panel.
								description = 0;
								audio.PlayOneShot(cursurSound1);
								
								// Exactly one skill is highlighted at a time: clear them all, then
								// mark this one.
								for(var a1 = 0; a1 < skillIsSele.length; a1++) 
									skillIsSele[a1] = false;
								
								// The highlight is kept in the untyped skillIsSele array, which
								// the row above casts back to bool when drawing.
								skillIsSele[0] = true;
							}
							
							// The buy button ignores skillIsSele, so a skill can be bought without
							// opening its details first.
							if(GUI.Button(new Rect(635,100+(skill_DoubleStrafe.height-42)/2,105,42), GUIContent.none, buyButtonStyle) && enableClick){
								// Purchase is all-or-nothing on points. Sold flag, inventory and
								// deduction happen together only when points ≥ price, here 5000.
								if(gameStatus.GetComponent<StatusScript>().ReturnPoints() >= 5000){
									// The coin sound plays only when the purchase goes through.
									audio.PlayOneShot(coin);
									// The panel closes, so a stale description or error doesn't
									// stay visible after buying.
									description = -1;
									// Setting the sold flag makes the row draw the _sold texture
									// with no buttons from the next event, so it can't be bought
									// again.
									gameStatus.GetComponent<StatusScript>().ChangeSkillIsSoldValue(0, true);
									// The inventory entry uses the exact skill name that the save,
									// load and equip code compare against.
									gameStatus.GetComponent<StatusScript>().AddInventory("skill_DoubleStrafe");
									// For example, with 7200 points DeductPoints(5000) leaves
									// 2200, and the points line at the top shows it on the next
									// event.
									gameStatus.GetComponent<StatusScript>().DeductPoints(5000);
								
									// Auto-equip searches slots 1-3 only, in order. Slot 0 is
									// never filled by a purchase. If all three are taken, the
									// player is asked whether to go to the Status page.
									if(gameStatus.GetComponent<StatusScript>().ReturnSkillIndexItems(1) == "none"){
										// When a slot is free, the equip sound plays in addition
										// to the coin sound.
										audio.PlayOneShot(equip);
										// AddSkillSlot takes the skill name and the slot index.
										// Slots 1-3 are tried in that order.
										gameStatus.GetComponent<StatusScript>().AddSkillSlot("skill_DoubleStrafe", 1);
									}
									else if(gameStatus.GetComponent<StatusScript>().ReturnSkillIndexItems(2) == "none"){
										audio.PlayOneShot(equip);
										gameStatus.GetComponent<StatusScript>().AddSkillSlot("skill_DoubleStrafe", 2);
									}
									else if(gameStatus.GetComponent<StatusScript>().ReturnSkillIndexItems(3) == "none"){
										audio.PlayOneShot(equip);
										gameStatus.GetComponent<StatusScript>().AddSkillSlot("skill_DoubleStrafe", 3);
									}
									else
										equipMessage = true;
								}
								else{
									// The error sound replaces the coin sound, and nothing is
									// deducted or added.
									audio.PlayOneShot(error);
									// -2 selects the error panel in the description switch below.
									description = -2;
								}
							}
						}
						
						///////////////////////
						
						if(gameStatus.GetComponent<StatusScript>().ReturnSkillIsSoldValue(1))
							GUI.Label(new Rect(50, 150, skill_SpreadImpact.width, skill_SpreadImpact.height), skill_SpreadImpact_sold);
						else {
							// The price box y uses DoubleStrafe's height on every row. With
							// (height - 42) / 2 in integer division, a 51-pixel texture gives 4,
							// so the box sits at y=154.
							GUI.TextArea(new Rect(425,150+(skill_DoubleStrafe.height-42)/2,100,42), "10000 P", characterStyle);
						
							if(!(bool)skillIsSele[1])
								GUI.Label(new Rect(50, 150, skill_SpreadImpact.width, skill_SpreadImpact.height), skill_SpreadImpact);
							else
								GUI.Label(new Rect(50, 150, skill_SpreadImpact_sele.width, skill_SpreadImpact_sele.height), skill_SpreadImpact_sele);
							
							// Same details behaviour as row 0, using index 1 for SpreadImpact.
							if(GUI.Button(new Rect(530,150+(skill_DoubleStrafe.height-42)/2,105,42), GUIContent.none, detailsButtonStyle) && enableClick){
								description = 1;
								audio.PlayOneShot(cursurSound1);
								
								for(var a2 = 0; a2 < skillIsSele.length; a2++) 
									skillIsSele[a2] = false;
								
								skillIsSele[1] = true;
							}
							
							// The price check here is 10000, matching the "10000 P" text. Both
							// must be changed together.
							if(GUI.Button(new Rect(635,150+(skill_DoubleStrafe.height-42)/2,105,42), GUIContent.none, buyButtonStyle) && enableClick){
								if(gameStatus.GetComponent<StatusScript>().ReturnPoints() >= 10000){
									audio.PlayOneShot(coin);
									description = -1;
									gameStatus.GetComponent<StatusScript>().ChangeSkillIsSoldValue(1, true);
									gameStatus.GetComponent<StatusScript>().AddInventory("skill_SpreadImpact");
									gameStatus.GetComponent<StatusScript>().DeductPoints(10000);
								
									if(gameStatus.GetComponent<StatusScript>().ReturnSkillIndexItems(1) == "none"){
										audio.PlayOneShot(equip);
										gameStatus.GetComponent<StatusScript>().AddSkillSlot("skill_SpreadImpact", 1);
									}
									else if(gameStatus.GetComponent<StatusScript>().ReturnSkillIndexItems(2) == "none"){
										audio.PlayOneShot(equip);
										gameStatus.GetComponent<StatusScript>().AddSkillSlot("skill_SpreadImpact", 2);
									}
									else if(gameStatus.GetComponent<StatusScript>().ReturnSkillIndexItems(3) == "none"){
										audio.PlayOneShot(equip);
										gameStatus.GetComponent<StatusScript>().AddSkillSlot("skill_SpreadImpact", 3);
									}
									else
										equipMessage = true;
								}
								else{
									audio.PlayOneShot(error);
									description = -2;
								}
							}
						}
						
						///////////////////////
						
						if(gameStatus.GetComponent<StatusScript>().ReturnSkillIsSoldValue(2))
							GUI.Label(new Rect(50, 200, skill_MomentaryBlow.width, skill_MomentaryBlow.height), skill_MomentaryBlow_sold);
						else {
							// MomentaryBlow shows 12000, which matches the 12000 checked by its
							// buy button below.
							GUI.TextArea(new Rect(425,200+(skill_DoubleStrafe.height-42)/2,100,42), "12000 P", characterStyle);

							if(!(bool)skillIsSele[2])
								GUI.Label(new Rect(50, 200, skill_MomentaryBlow.width, skill_MomentaryBlow.height), skill_MomentaryBlow);
							else
								GUI.Label(new Rect(50, 200, skill_MomentaryBlow_sele.width, skill_MomentaryBlow_sele.height), skill_MomentaryBlow_sele);
							
							if(GUI.Button(new Rect(530,200+(skill_DoubleStrafe.height-42)/2,105,42), GUIContent.none, detailsButtonStyle) && enableClick){
								description = 2;
								audio.PlayOneShot(cursurSound1);
								
								for(var a3 = 0; a3 < skillIsSele.length; a3++) 
									skillIsSele[a3] = false;
								
								skillIsSele[2] = true;
							}
							
							if(GUI.Button(new Rect(635,200+(skill_DoubleStrafe.height-42)/2,105,42), GUIContent.none, buyButtonStyle) && enableClick){
								// Same price as the label, 12000, deducted below.
								if(gameStatus.GetComponent<StatusScript>().ReturnPoints() >= 12000){
									audio.PlayOneShot(coin);
									description = -1;
									gameStatus.GetComponent<StatusScript>().ChangeSkillIsSoldValue(2, true);
									gameStatus.GetComponent<StatusScript>().AddInventory("skill_MomentaryBlow");
									gameStatus.GetComponent<StatusScript>().DeductPoints(12000);
								
									if(gameStatus.GetComponent<StatusScript>().ReturnSkillIndexItems(1) == "none"){
										audio.PlayOneShot(equip);
										gameStatus.GetComponent<StatusScript>().AddSkillSlot("skill_MomentaryBlow", 1);
									}
									else if(gameStatus.GetComponent<StatusScript>().ReturnSkillIndexItems(2) == "none"){
										audio.PlayOneShot(equip);
										gameStatus.GetComponent<StatusScript>().AddSkillSlot("skill_MomentaryBlow", 2);
									}
									else if(gameStatus.GetComponent<StatusScript>().ReturnSkillIndexItems(3) == "none"){
										audio.PlayOneShot(equip);
										gameStatus.GetComponent<StatusScript>().AddSkillSlot("skill_MomentaryBlow", 3);
									}
									else
										equipMessage = true;
									
								}
								else{
									audio.PlayOneShot(error);
									description = -2;
								}
							}
						}
						
						///////////////////////
						
						if(gameStatus.GetComponent<StatusScript>().ReturnSkillIsSoldValue(3))
							GUI.Label(new Rect(50, 250, skill_EraserGrenade.width, skill_EraserGrenade.height), skill_EraserGrenade_sold);
						else {
							// EraserGrenade also costs 12000, the same as MomentaryBlow.
							GUI.TextArea(new Rect(425,250+(skill_DoubleStrafe.height-42)/2,100,42), "12000 P", characterStyle);
							
							if(!(bool)skillIsSele[3])
								GUI.Label(new Rect(50, 250, skill_EraserGrenade.width, skill_EraserGrenade.height), skill_EraserGrenade);
							else
								GUI.Label(new Rect(50, 250, skill_EraserGrenade_sele.width, skill_EraserGrenade_sele.height), skill_EraserGrenade_sele);
							
							// This row's details button centres on skill_EraserGrenade's height
							// and its buy button on skill_EraserGrenade_sele's, while the price
							// box uses DoubleStrafe's. The three line up only when those textures
							// have the same height.
							if(GUI.Button(new Rect(530,250+(skill_EraserGrenade.height-42)/2,105,42), GUIContent.none, detailsButtonStyle) && enableClick){
								description = 3;
								audio.PlayOneShot(cursurSound1);
								
								for(var a4 = 0; a4 < skillIsSele.length; a4++) 
									skillIsSele[a4] = false;
								
								skillIsSele[3] = true;
							}
							
							if(GUI.Button(new Rect(635,250+(skill_EraserGrenade_sele.height-42)/2,105,42), GUIContent.none, buyButtonStyle) && enableClick){
								// Price 12000 for index 3, which is the EraserGrenade sold flag
								// and the family 5 skill keys.
								if(gameStatus.GetComponent<StatusScript>().ReturnPoints() >= 12000){
									audio.PlayOneShot(coin);
									description = -1;
									gameStatus.GetComponent<StatusScript>().ChangeSkillIsSoldValue(3, true);
									gameStatus.GetComponent<StatusScript>().AddInventory("skill_EraserGrenade");
									gameStatus.GetComponent<StatusScript>().DeductPoints(12000);
								
									if(gameStatus.GetComponent<StatusScript>().ReturnSkillIndexItems(1) == "none"){
										audio.PlayOneShot(equip);
										gameStatus.GetComponent<StatusScript>().AddSkillSlot("skill_EraserGrenade", 1);
									}
									else if(gameStatus.GetComponent<StatusScript>().ReturnSkillIndexItems(2) == "none"){
										audio.PlayOneShot(equip);
										gameStatus.GetComponent<StatusScript>().AddSkillSlot("skill_EraserGrenade", 2);
									}
									else if(gameStatus.GetComponent<StatusScript>().ReturnSkillIndexItems(3) == "none"){
										audio.PlayOneShot(equip);
										gameStatus.GetComponent<StatusScript>().AddSkillSlot("skill_EraserGrenade", 3);
									}
									else
										equipMessage = true;
									
								}
								else{
									audio.PlayOneShot(error);
									description = -2;
								}
							}
						}
						
						///////////////////////
						
						if(gameStatus.GetComponent<StatusScript>().ReturnSkillIsSoldValue(4))
							GUI.Label(new Rect(50, 300, skill_DecadeStrafe.width, skill_DecadeStrafe.height), skill_DecadeStrafe_sold);
						else {
							// DecadeStrafe is the most expensive at 18000 and sits at shop index
							// 4.
							GUI.TextArea(new Rect(425,300+(skill_DoubleStrafe.height-42)/2,100,42), "18000 P", characterStyle);

							if(!(bool)skillIsSele[4])
								GUI.Label(new Rect(50, 300, skill_DecadeStrafe.width, skill_DecadeStrafe.height), skill_DecadeStrafe);
							else
								GUI.Label(new Rect(50, 300, skill_DecadeStrafe_sele.width, skill_DecadeStrafe_sele.height), skill_DecadeStrafe_sele);
							
							// The offsets here use skill_DecadeStrafe's height for both buttons.
							if(GUI.Button(new Rect(530,300+(skill_DecadeStrafe.height-42)/2,105,42), GUIContent.none, detailsButtonStyle) && enableClick){
								description = 4;
								audio.PlayOneShot(cursurSound1);
								
								for(var a5 = 0; a5 < skillIsSele.length; a5++) 
									skillIsSele[a5] = false;
								
								skillIsSele[4] = true;
							}
							
							if(GUI.Button(new Rect(635,300+(skill_DecadeStrafe.height-42)/2,105,42), GUIContent.none, buyButtonStyle) && enableClick){
								// 18000 is checked here and deducted below.
								if(gameStatus.GetComponent<StatusScript>().ReturnPoints() >= 18000){
									audio.PlayOneShot(coin);
									description = -1;
									gameStatus.GetComponent<StatusScript>().ChangeSkillIsSoldValue(4, true);
									gameStatus.GetComponent<StatusScript>().AddInventory("skill_DecadeStrafe");
									gameStatus.GetComponent<StatusScript>().DeductPoints(18000);
								
									if(gameStatus.GetComponent<StatusScript>().ReturnSkillIndexItems(1) == "none"){
										audio.PlayOneShot(equip);
										gameStatus.GetComponent<StatusScript>().AddSkillSlot("skill_DecadeStrafe", 1);
									}
									else if(gameStatus.GetComponent<StatusScript>().ReturnSkillIndexItems(2) == "none"){
										audio.PlayOneShot(equip);
										gameStatus.GetComponent<StatusScript>().AddSkillSlot("skill_DecadeStrafe", 2);
									}
									else if(gameStatus.GetComponent<StatusScript>().ReturnSkillIndexItems(3) == "none"){
										audio.PlayOneShot(equip);
										gameStatus.GetComponent<StatusScript>().AddSkillSlot("skill_DecadeStrafe", 3);
									}
									else
										equipMessage = true;
									
								}
								else{
									audio.PlayOneShot(error);
									description = -2;
								}
							}
						}
						
						// The description panel is drawn outside the scroll view, so it doesn't
						// scroll. Every panel uses DoubleStrafe's texture size at 75%.
						GUI.EndScrollView();
						
						// -1 means no panel. Only 0-4 and -2 have a case, so any other value also
						// draws nothing.
						if(description != -1){
							switch(description){
								case 0:
									// The panel is at (120, 510), just below the scroll view,
									// which ends at y=500. A 400 by 200 texture would draw at 300
									// by 150.
									GUI.Label(new Rect(120, 510, description_Double.width*0.75f, description_Double.height*0.75f), description_Double);
									break;
								case 1:
									GUI.Label(new Rect(120, 510, description_Double.width*0.75f, description_Double.height*0.75f), description_Spread);
									break;
								case 2:
									GUI.Label(new Rect(120, 510, description_Double.width*0.75f, description_Double.height*0.75f), description_Momen);
									break;
								case 3:
									GUI.Label(new Rect(120, 510, description_Double.width*0.75f, description_Double.height*0.75f), description_Eraser);
									break;
								case 4:
									GUI.Label(new Rect(120, 510, description_Double.width*0.75f, description_Double.height*0.75f), description_Decade);
									break;
								case -2:
									GUI.Label(new Rect(120, 510, description_Double.width*0.75f, description_Double.height*0.75f), description_ErrorPic);
									break;
							}
						}
						
						///////////////////////
												
						if(equipMessage){
							// Same modal pattern as the Main dialogs. It is raised by a purchase
							// that finds slots 1-3 all taken.
							enableClick = false;
							GUI.color = new Color(GUI.color.r, GUI.color.g, GUI.color.b, 0.7f);
							GUI.matrix = tempGUIMatrix;
							GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), messageBackground, ScaleMode.StretchToFill, true, 0);
							GUI.color = new Color(GUI.color.r, GUI.color.g, GUI.color.b, 1);
							GUI.matrix = Matrix4x4.TRS (new Vector3(0,0,0),Quaternion.identity, new Vector3(Screen.height/nativeVerticalResolution, Screen.height/nativeVerticalResolution, 1)); 
							// The prompt shares the panel rect of the Main dialogs. Its two
							// buttons sit at y=450 instead of 430.
							GUI.Label(new Rect(350, 300, 600, 220), equipMessageGUI);
							// Yes sends the player to Status, where a slot can be picked and the
							// new skill swapped in from the inventory list.
							if(GUI.Button(new Rect(500, 450, 105, 42), GUIContent.none, yesButton)){
								audio.PlayOneShot(cursurSound1);
								enableClick = true;
								// The page switch takes effect from the next event, after the
								// dialog has already been cleared.
								guiStatus = "Status";
								equipMessage = false;
							}
							// No only closes the prompt. The skill stays bought and in the
							// inventory but not equipped.
							if(GUI.Button(new Rect(700, 450, 105, 42), GUIContent.none, noButton)){
								audio.PlayOneShot(cursurSound1);
								enableClick = true;
								equipMessage = false;
							}
						}
						
					}
				// Ends the Shop case.
				break;
				
				// Status shows the four equipped slots. Picking slot 1, 2 or 3 shows the inventory
				// list to swap from.
				case "Status":
					
					// The overlay here doesn't touch canClick, like the Shop overlay.
					if(statusFirstStart){
						GUI.matrix = tempGUIMatrix;
						GUI.color = new Color(GUI.color.r, GUI.color.g, GUI.color.b, tutorialFadeIn);
						GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), statusTut, ScaleMode.ScaleAndCrop, true, 0);
						
						if(GUI.color.a < 1) tutorialFadeIn += Time.deltaTime;
						else if(Input.anyKeyDown){
							tutorialFadeIn = 0;
							statusFirstStart = false;
							// The flag in StatusScript is cleared so a later save records the
							// overlay as seen.
							gameStatus.GetComponent<StatusScript>().StatusfirsStart = false;
							// WaitForAWhile starts once, on the closing event.
							StartCoroutine(WaitForAWhile());
						}

					}
					else{

						// Reset the highlight every frame so the shop opens with the first skill
						// highlighted after visiting Status.
						for(var a6 = 0; a6 < skillIsSele.length; a6++) skillIsSele[a6] = false;
						// This runs every event while Status is open, so any highlight picked in
						// the Shop is lost after visiting here.
						skillIsSele[0] = true;
						
						// Page artwork is drawn before the slot buttons so they sit on top of it.
						GUI.Label (new Rect (5, 5, 800, 760), LW_Status);
					
						// Status page navigation doesn't check enableClick, so these buttons work
						// even while a dialog has disabled it elsewhere.
						if(GUI.Button(new Rect(shopButtonOffSet.x, shopButtonOffSet.y, 160, 50), GUIContent.none, guiSkin_Shop)){
							// The sound plays before the page changes, and the new page draws from
							// the next event.
							audio.PlayOneShot(cursurSound1);
							guiStatus = "Shop";
						}
						
						// Goes back to Main. The Main page clears selectedSkillSlot when it draws.
						if(GUI.Button(new Rect(mainButtonOffSet.x, mainButtonOffSet.y, 160, 50), GUIContent.none, guiSkin_Main)){
							audio.PlayOneShot(cursurSound1);
							guiStatus = "Main";
						}
						
						// Goes to Report, which also clears the slot pick.
						if(GUI.Button(new Rect(reportButtonOffSet.x, reportButtonOffSet.y, 160, 50), GUIContent.none, guiSkin_Report)){
							audio.PlayOneShot(cursurSound1);
							guiStatus = "Report";
						}

						///////////////////////
						
						GUI.Label(new Rect(50, 100, 300, 50), "SKILL SLOT", characterStyle3);
						
						// With no slot picked, all four slots are drawn. Slot 0 is only a label
						// and can't be picked here, while slots 1-3 become buttons whether full or
						// empty.
						if(selectedSkillSlot == -1){
							// DrawSlotButton is called just before each slot's control. It is
							// expected to set tempGUIStyle for the given skill name.
							DrawSlotButton(gameStatus.GetComponent<StatusScript>().ReturnSkillIndexItems(0));
							// Slot 0 is always passed through DrawSlotButton, even when it holds
							// "none", and is drawn with whatever tempGUIStyle that leaves.
							GUI.Label(new Rect(50, 150, 300, 50), GUIContent.none, tempGUIStyle);
							
							// A filled slot is drawn with the style DrawSlotButton sets, and an
							// empty one with statusEmptySlot. Either one can be clicked to pick
							// slot 1.
							if(gameStatus.GetComponent<StatusScript>().ReturnSkillIndexItems(1) != "none"){
								DrawSlotButton(gameStatus.GetComponent<StatusScript>().ReturnSkillIndexItems(1));
								// Slot rows are 52 pixels apart: 150, 202, 254, 306. The
								// highlighted buttons below reuse the same rects.
								if(GUI.Button(new Rect(50, 202, 300, 50), GUIContent.none, tempGUIStyle)){
									audio.PlayOneShot(slot);
									selectedSkillSlot = 1;
								}
							}
							else if(GUI.Button(new Rect(50, 202, 300, 50), GUIContent.none, statusEmptySlot)){
								// The slot sound marks the pick. From the next event the overview
								// is replaced by the highlighted button and the inventory list.
								audio.PlayOneShot(slot);
								selectedSkillSlot = 1;
							}
							
							// Slot 2 follows the same filled or empty choice as slot 1.
							if(gameStatus.GetComponent<StatusScript>().ReturnSkillIndexItems(2) != "none"){
								DrawSlotButton(gameStatus.GetComponent<StatusScript>().ReturnSkillIndexItems(2));
								if(GUI.Button(new Rect(50, 254, 300, 50), GUIContent.none, tempGUIStyle)){
									audio.PlayOneShot(slot);
									selectedSkillSlot = 2;
								}
							}
							else if(GUI.Button(new Rect(50, 254, 300, 50), GUIContent.none, statusEmptySlot)){
								audio.PlayOneShot(slot);
								selectedSkillSlot = 2;
							}
							
							// Slot 3 follows the same pattern at y=306.
							if(gameStatus.GetComponent<StatusScript>().ReturnSkillIndexItems(3) != "none"){
								DrawSlotButton(gameStatus.GetComponent<StatusScript>().ReturnSkillIndexItems(3));
								if(GUI.Button(new Rect(50, 306, 300, 50), GUIContent.none, tempGUIStyle)){
									audio.PlayOneShot(slot);
									selectedSkillSlot = 3;
								}
							}
							else if(GUI.Button(new Rect(50, 306, 300, 50), GUIContent.none, statusEmptySlot)){
								audio.PlayOneShot(slot);
								selectedSkillSlot = 3;
							}
							
						}
						
						// A picked slot is drawn as a highlighted button, and clicking it cancels
						// the pick. Only one of these lines can match at a time.
						if(selectedSkillSlot == 0 && GUI.Button(new Rect(50, 150, 300, 50), GUIContent.none, statusSeleSlot)) selectedSkillSlot = -1;
						// The slot test comes first, so the highlighted button is only drawn for
						// the slot that is picked.
						if(selectedSkillSlot == 1 && GUI.Button(new Rect(50, 202, 300, 50), GUIContent.none, statusSeleSlot)) selectedSkillSlot = -1;
						if(selectedSkillSlot == 2 && GUI.Button(new Rect(50, 254, 300, 50), GUIContent.none, statusSeleSlot)) selectedSkillSlot = -1;
						if(selectedSkillSlot == 3 && GUI.Button(new Rect(50, 306, 300, 50), GUIContent.none, statusSeleSlot)) selectedSkillSlot = -1;
						
						///////////////////////
						
						if(selectedSkillSlot != -1){
							
							// Inventory list for swapping into the picked slot. The content rect
							// starts at y=300, matching the first item row.
							scrollViewVector = GUI.BeginScrollView (new Rect(0,400,780,250), scrollViewVector, new Rect(0,300,100,800));
							// tempString is reused for each row, so each row must read its own
							// inventory entry before testing it.
							string tempString = null;
							// inventoryNum counts down as rows are drawn, so at most five rows
							// appear and rows past the inventory length are skipped.
							inventoryNum = gameStatus.GetComponent<StatusScript>().ReturnInventoryLength();
							
							//Item #1
							if(inventoryNum != 0){
								// Rows take inventory entries 0-4 by position, so the list follows
								// inventory order.
								tempString = gameStatus.GetComponent<StatusScript>().ReturnInventoryItems(0);
								// Skills already equipped in any slot are hidden. Their rows stay
								// empty rather than closing up.
								if(!ArrayContains(tempString, gameStatus.GetComponent<StatusScript>().ReturnSkillIndex())){
									// DrawStatusButton is expected to set tempTexture for this
									// skill before the label uses it.
									DrawStatusButton(tempString);
									// The label takes the size of tempTexture, so the row's height
									// follows the texture DrawStatusButton picked.
									GUI.Label(new Rect(50, 300, tempTexture.width, tempTexture.height), tempTexture);							
									// Row 1's equip button centres on DoubleStrafe's height, while
									// rows 2-5 use skill_EraserGrenade_sele's.
									if(GUI.Button(new Rect(635,300+(skill_DoubleStrafe.height-42)/2,105,42), GUIContent.none, equipButtonStyle)){
										audio.PlayOneShot(equip);
										// Equipping clears the pick, so the slot overview shows
										// again next frame.
										gameStatus.GetComponent<StatusScript>().AddSkillSlot(tempString, selectedSkillSlot);
										// Equipping replaces whatever the picked slot held. The
										// replaced skill is still in the inventory, so it can
										// appear in this list again.
										selectedSkillSlot = -1;
									}
								}
								// The count drops even when the row was hidden as equipped, so it
								// counts inventory entries and not visible rows. With an inventory
								// of 3, rows at 300, 350 and 400 are considered and rows 4 and 5
								// are skipped.
								inventoryNum -= 1;
							}
					
							//Item #2
							if(inventoryNum != 0){
								// Row 2 reads inventory entry 1 at y=350.
								tempString = gameStatus.GetComponent<StatusScript>().ReturnInventoryItems(1);
								if(!ArrayContains(tempString, gameStatus.GetComponent<StatusScript>().ReturnSkillIndex())){
									DrawStatusButton(tempString);
									GUI.Label(new Rect(50, 350, tempTexture.width, tempTexture.height), tempTexture);							
									if(GUI.Button(new Rect(635,350+(skill_EraserGrenade_sele.height-42)/2,105,42), GUIContent.none, equipButtonStyle)){
										audio.PlayOneShot(equip);
										gameStatus.GetComponent<StatusScript>().AddSkillSlot(tempString, selectedSkillSlot);
										selectedSkillSlot = -1;
									}
								}
								inventoryNum -= 1;
							}

							//Item #3
							if(inventoryNum != 0){
								// Row 3 reads entry 2 at y=400.
								tempString = gameStatus.GetComponent<StatusScript>().ReturnInventoryItems(2);
								if(!ArrayContains(tempString, gameStatus.GetComponent<StatusScript>().ReturnSkillIndex())){
									DrawStatusButton(tempString);
									GUI.Label(new Rect(50, 400, tempTexture.width, tempTexture.height), tempTexture);							
									if(GUI.Button(new Rect(635,400+(skill_EraserGrenade_sele.height-42)/2,105,42), GUIContent.none, equipButtonStyle)){
										audio.PlayOneShot(equip);
										gameStatus.GetComponent<StatusScript>().AddSkillSlot(tempString, selectedSkillSlot);
										selectedSkillSlot = -1;
									}
								}
								inventoryNum -= 1;
							}
							
							//Item #4
							if(inventoryNum != 0){
								// Row 4 reads entry 3 at y=450.
								tempString = gameStatus.GetComponent<StatusScript>().ReturnInventoryItems(3);
								if(!ArrayContains(tempString, gameStatus.GetComponent<StatusScript>().ReturnSkillIndex())){
									DrawStatusButton(tempString);
									GUI.Label(new Rect(50, 450, tempTexture.width, tempTexture.height), tempTexture);							
									if(GUI.Button(new Rect(635,450+(skill_EraserGrenade_sele.height-42)/2,105,42), GUIContent.none, equipButtonStyle)){
										audio.PlayOneShot(equip);
										gameStatus.GetComponent<StatusScript>().AddSkillSlot(tempString, selectedSkillSlot);
										selectedSkillSlot = -1;
									}
								}
								inventoryNum -= 1;
							}
					
							//Item #5
							if(inventoryNum != 0){
								// Row 5 reads entry 4 at y=500. An inventory entry past the fifth
								// never gets a row.
								tempString = gameStatus.GetComponent<StatusScript>().ReturnInventoryItems(4);
								if(!ArrayContains(tempString, gameStatus.GetComponent<StatusScript>().ReturnSkillIndex())){
									DrawStatusButton(tempString);
									GUI.Label(new Rect(50, 500, tempTexture.width, tempTexture.height), tempTexture);							
									if(GUI.Button(new Rect(635,500+(skill_EraserGrenade_sele.height-42)/2,105,42), GUIContent.none, equipButtonStyle)){
										audio.PlayOneShot(equip);
										gameStatus.GetComponent<StatusScript>().AddSkillSlot(tempString, selectedSkillSlot);
										selectedSkillSlot = -1;
									}
								}
								inventoryNum -= 1;
							}
							
							// Begin and End are both inside this if, so the scroll view always
							// opens and closes in the same event.
							GUI.EndScrollView();
												
						}
					}
					// Ends the Status case.
					break;
				
				// Report has two panels, Characters and Revision. Revision replays any page's
				// tutorial overlay.
				case "Report":
					//////////////////////  REPORT  /////////////////////////
					
					if(reportFirstStart){
						// Same first-visit overlay handling as the Main page, including the click
						// lock.
						canClick = false;
						// The overlay uses the unscaled matrix like the other first-visit
						// overlays.
						GUI.matrix = tempGUIMatrix;
						GUI.color = new Color(GUI.color.r, GUI.color.g, GUI.color.b, tutorialFadeIn);
						GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), reportTut, ScaleMode.ScaleAndCrop, true, 0);
						
						if(GUI.color.a < 1) tutorialFadeIn += Time.deltaTime;
						else if(Input.anyKeyDown){
							tutorialFadeIn = 0;
							reportFirstStart = false;
							// Closing the Report overlay also clears ReportfirsStart in
							// StatusScript, so a save records it as seen.
							gameStatus.GetComponent<StatusScript>().ReportfirsStart = false;
							StartCoroutine(WaitForAWhile());
						}

					}
					else{

						// While a tutorial replay is showing, page navigation is not drawn, so it
						// can't be clicked through the overlay.
						if(!isTutSelected){
							// Same highlight reset as on the Status page, done on every event
							// while no replay is showing.
							for(var a7 = 0; a7 < skillIsSele.length; a7++) skillIsSele[a7] = false;
							skillIsSele[0] = true;
							
							// Clears any slot picked on Status.
							selectedSkillSlot = -1;
							
							GUI.Label (new Rect (5, 5, 800, 760), LW_Report);
						
							// Report's navigation, like Status's, doesn't check enableClick.
							if(GUI.Button(new Rect(shopButtonOffSet.x, shopButtonOffSet.y, 160, 50), GUIContent.none, guiSkin_Shop)){
								audio.PlayOneShot(cursurSound1);
								guiStatus = "Shop";
							}
							
							if(GUI.Button(new Rect(statusButtonOffSet.x, statusButtonOffSet.y, 160, 50), GUIContent.none, guiSkin_Status)){
								audio.PlayOneShot(cursurSound1);
								guiStatus = "Status";
							}
							
							if(GUI.Button(new Rect(mainButtonOffSet.x, mainButtonOffSet.y, 160, 50), GUIContent.none, guiSkin_Main)){
								audio.PlayOneShot(cursurSound1);
								guiStatus = "Main";
							}
						}

						///////////////////////
						
						if(!isRevSelected && !isTutSelected){
							//REVISION
							if(GUI.Button(new Rect(200,100,150,40), GUIContent.none, Report_Revision)){
								// Choosing Revision closes the Characters panel, because the two
								// share this page area.
								audio.PlayOneShot(cursurSound1);
								isCharSelected = false;
								// From the next event this button becomes Report_Revision_Label,
								// with the four replay buttons beneath it.
								isRevSelected = true;
							}
						}
						else{
							//REVISION
							GUI.Label(new Rect(200,100,150,40), Report_Revision_Label);
							
							if(!isTutSelected){
								//MAIN
								if(GUI.Button(new Rect(70,180,150,40), GUIContent.none, Report_Revision_Main)){
									// isTutSelected is set here, so the replay block further down
									// draws in this same event and the navigation disappears from
									// the next event.
									isTutSelected = true;
									// Only one tut flag is set per click, and the if-else chain in
									// the replay block reads tutMain first.
									tutMain = true;
									audio.PlayOneShot(cursurSound1);
								}
								
								//SHOP
								if(GUI.Button(new Rect(70,220,150,40), GUIContent.none, Report_Revision_Shop)){
									// Shop replay. It is chosen only if tutMain is false, which
									// the reset at the end of the page guarantees.
									isTutSelected = true;
									tutShop = true;
									audio.PlayOneShot(cursurSound1);
								}
								
								//STATUS
								if(GUI.Button(new Rect(70,260,150,40), GUIContent.none, Report_Revision_Status)){
									// Status replay, third in the chain.
									isTutSelected = true;
									tutStatus = true;
									audio.PlayOneShot(cursurSound1);
								}
								
								//REPORT
								if(GUI.Button(new Rect(70,300,150,40), GUIContent.none, Report_Revision_Report)){
									// Report replay, last in the chain.
									isTutSelected = true;
									tutReport = true;
									audio.PlayOneShot(cursurSound1);
								}
							}
						}
						
						///////////////////////
						//CHARACTERS
						
						if(isCharLucySelected || isCharColinSelected || isCharBrockSelected){
							// Character descriptions share one position and Lucy's texture size.
							// The three selections are kept mutually exclusive below, so only one
							// draws.
							if(isCharLucySelected)
								GUI.Label(new Rect(26,300, Report_Description_Lucy.width, Report_Description_Lucy.height), Report_Description_Lucy);
							// Colin's panel uses Lucy's texture size, so the two textures are
							// expected to match.
							if(isCharColinSelected)
								GUI.Label(new Rect(26,300, Report_Description_Lucy.width, Report_Description_Lucy.height), Report_Description_Colin);
							// Brock's panel also uses Lucy's size and the same position.
							if(isCharBrockSelected)
								GUI.Label(new Rect(26,300, Report_Description_Lucy.width, Report_Description_Lucy.height), Report_Description_Brock);
						}
						
						// Without the Characters panel open, the character choices are reset every
						// frame, so reopening it starts with none selected.
						if(!isTutSelected) if(!isCharSelected){
							// Clearing these every event keeps the descriptions above hidden while
							// the Characters panel is closed.
							isCharLucySelected = false;
							isCharColinSelected = false;
							isCharBrockSelected = false;

							// The Characters button is at (50, 100), to the left of the Revision
							// button at (200, 100).
							if(GUI.Button(new Rect(50,100,150,40), GUIContent.none, Report_Character)){
								audio.PlayOneShot(cursurSound1);
								// Opening Characters closes Revision, the mirror of the Revision
								// button.
								isCharSelected = true;
								isRevSelected = false;
							}
						}
						else{
							// The else binds to the inner if, so this branch runs only when no
							// replay is showing and Characters is open. During a replay neither
							// branch draws.
							GUI.Label(new Rect(50,100,150,40), Report_Character_Label);

							if(isCharLucySelected)
								GUI.Label(new Rect(50,150,100,30), Report_Character_Lucy_Label);
							else{
								// Picking Lucy clears the other two, which keeps at most one
								// description showing.
								if(GUI.Button(new Rect(50,150,100,30), GUIContent.none, Report_Character_Lucy)){
									audio.PlayOneShot(cursurSound1);
									isCharLucySelected = true;
									isCharColinSelected = false;
									isCharBrockSelected = false;		
								}
							}
	
							if(isCharColinSelected)
								GUI.Label(new Rect(50,180,100,30), Report_Character_Colin_Label);
							else{
								// Colin clears Lucy and Brock in the same way.
								if(GUI.Button(new Rect(50,180,100,30), GUIContent.none, Report_Character_Colin)){
									audio.PlayOneShot(cursurSound1);
									isCharColinSelected = true;
									isCharLucySelected = false;
									isCharBrockSelected = false;		
								}
							}
	
							if(isCharBrockSelected)
								GUI.Label(new Rect(50,210,100,30), Report_Character_Brock_Label);
							else{
								// Brock clears the other two.
								if(GUI.Button(new Rect(50,210,100,30), GUIContent.none, Report_Character_Brock)){
									audio.PlayOneShot(cursurSound1);
									isCharBrockSelected = true;
									isCharColinSelected = false;
									isCharLucySelected = false;
								}
							}
						}
						
						///////////////////////
						//TUTORIAL
						if(isTutSelected){
							// The replay overlay is full-screen, so it uses the unscaled matrix
							// and the shared fade value.
							GUI.matrix = tempGUIMatrix;
							// The replay fades in from tutorialFadeIn, which starts at 0 after any
							// earlier overlay closed.
							GUI.color = new Color(GUI.color.r, GUI.color.g, GUI.color.b, tutorialFadeIn);
							
							// The chain draws only the first tut flag that is set, in the order
							// Main, Shop, Status, Report.
							if(tutMain){
								GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), mainTut, ScaleMode.ScaleAndCrop, true, 0);

								// Watching a replay also marks that page's first visit as done in
								// StatusScript. The local first-start field is not cleared here.
								gameStatus.GetComponent<StatusScript>().MainfirsStart = false;
							}
							else if(tutShop){
								GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), shopTut, ScaleMode.ScaleAndCrop, true, 0);							

								// Watching the Shop replay clears ShopfirsStart in StatusScript on
								// every event while it shows.
								gameStatus.GetComponent<StatusScript>().ShopfirsStart = false;
							}
							else if(tutStatus){
								GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), statusTut, ScaleMode.ScaleAndCrop, true, 0);							

								// Same for StatusfirsStart while the Status replay shows.
								gameStatus.GetComponent<StatusScript>().StatusfirsStart = false;
							}
							else if(tutReport){
								GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), reportTut, ScaleMode.ScaleAndCrop, true, 0);							

								// Same for ReportfirsStart while the Report replay shows.
								gameStatus.GetComponent<StatusScript>().ReportfirsStart = false;
							}
						
							// Same rule as the first-visit overlays: fade to full alpha, then any
							// key closes it and WaitForAWhile starts.
							if(GUI.color.a < 1) tutorialFadeIn += Time.deltaTime;
							else if(Input.anyKeyDown){
								// The fade is reset to 0 for the next overlay, the same as on
								// first-visit dismissal.
								tutorialFadeIn = 0;
								// Clearing isTutSelected brings the navigation and panels back.
								// The reset below clears the tut flags in this same event.
								isTutSelected = false;
								// Started once, on the event the replay closes.
								StartCoroutine(WaitForAWhile());
							}
						}
						// The tut flags are cleared once the replay closes, so the next replay
						// choice isn't masked by an earlier one in the if-else chain.
						if(!isTutSelected){
							// All four flags are cleared on every event without a replay, so the
							// next replay button sets the only active flag.
							tutMain = false;
							tutShop = false;
							tutStatus = false;
							tutReport = false;
						}
					}
					break;
				// An unrecognised guiStatus draws nothing here, leaving just the background and
				// the points line.
				default:
					break; 
			}
			
		}
	}
}
