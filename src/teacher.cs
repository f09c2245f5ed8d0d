using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Player teacher: holds health, magic and the countdown, draws the HUD, takes damage from
/// students, and loads scene 3 on death or timeout.
/// </summary>
[System.Serializable]
public class teacher : MonoBehaviour {

	/// <summary>
	/// GUI coordinates are laid out for a screen this many pixels tall and scaled in OnGUI; at 768
	/// pixels high the scale is 768/1024 = 0.75.
	/// </summary>
	public float nativeVerticalResolution = 1024f;
	
	//hp bar
	public float hitPoints = 500f; 
	
	//magic bar
	public float spNum = 100f; 
	
	public float maximumHitPoints = 500f;
	
	//magic bar
	public float maxSp = 100f; 
	
	//death sound
	public AudioClip die; 
	
	//hit sound
	public AudioClip hit;
	
	//got hit sound
	public AudioClip gotHit;
	
	public bool gotShot;
	/// <summary>
	/// Space toggles the view. 1 means the normal view is active, 0 means the bonus view. It starts
	/// at 0, so the first press switches to the normal view.
	/// </summary>
	public int key=0;
	
	//hp ar texture
	public Texture2D hpBar;
	//mp bar texture
	public Texture2D spBar;
	//hp offset
	public Vector2 hpOffSet = new Vector2(180f, 895f);
	//mp offset 
	public Vector2 spOffSet = new Vector2(180,950);
	
	private static LevelMngr lvlMngr;
	//on fire boolean
	//while true, the bonus bar is reset and not drawn
	public bool onFire=false;
	
	//bonus bar
	public Texture2D flame;
	
	//flame student is angry
	public Texture2D studentAnger;
	
	//click bonus bar
	public Texture2D flameClickTexture;
	//click bonus bar flickering
	public Texture2D flameClickFlash;
	
	//current click bonus bar
	private Texture2D currFlameClick;
	
	//timer image
	public Texture2D clock;
	//timer image flickering (after timer hits 10s)
	public Texture2D clockT;
	//font related
	public GUIStyle timerFontStyle;
	public GUIStyle timerFontRedStyle;
	
	//timer
	public float gameTime=180;
	
	//clock layer offset
	public Vector2 clockLayerOffset = new Vector2(0,0);
	
	//mode array for normal students
	private static normalstudent[] stuMode;
	
	//mode array for bosses
	private static fatboy fatMode;
	private static girl girlMode;
	private static littleboy littleMode;
	
	//mode for teacher
	private static teacher teaShot;
	
	//boss game object
	private static GameObject boss;
	
	//students
	private static GameObject student1;
	private static GameObject student2;
	private static GameObject student3;
	private static GameObject student4;
	private static GameObject student5;
	private static GameObject student6;
	private static GameObject student7;
	private static GameObject studentTemp;
	
	//*student texture*//
	//current game status
	public GameObject gameStatus;
	
	//student isn't angry
	public Texture2D notAngry;
	//student is angry
	public Texture2D beAngry;
	//student is flashing red
	public Texture2D angryFlash;
	
	//student's behavior
	public Texture2D stuNice;
	public Texture2D stuPlay;
	public Texture2D stuAttack;
	
	//got shot
	public Texture2D getShot;
	//*student texture*//
	
	//students' current image
	private Texture2D currAngry;
	
	//teacher and student texture
	private Texture2D teaGUI;
	private Texture2D stuGUI;
	
	//ispalying boolean
	public bool isPS = false;
	
	//isAttacking boolean
	public bool isAtt = false;
	
	//any student is angry
	public bool anyAngry = false;
	
	//is tutorial
	public bool isTut = false;
	
	//current stage
	public int currentStage=0;
	
	//show space tut or not
	private bool showSpace=false;
	
	/// <summary>
	/// Static, so it keeps its value across scene loads; Update copies it back into gameTime on
	/// timeout.
	/// </summary>
	public static float totalTime = 180;
	
	//space tutorial images
	public Texture2D spaceGUI;
	public Texture2D spaceGUIBright;
	//space tutorial images currently showing
	private Texture2D spaceGUIShow;

	/// <summary>
	/// Reads the chosen stage from "Status(Clone)"; that object must already exist or the cast line
	/// throws. The stage decides which boss and which named students are looked up.
	/// </summary>
	public void Awake(){

		//access status script
		gameStatus=GameObject.Find("Status(Clone)");
		
		// Stages 1 and 2 look up no boss, so boss and the boss modes stay unassigned there.
		currentStage=((StatusScript)gameStatus.GetComponent(typeof(StatusScript))).stageChosen;
		
		//find attack mode
		if(currentStage==3)fatMode=(fatboy) FindObjectOfType(typeof(fatboy));
		if(currentStage==4)girlMode=(girl) FindObjectOfType(typeof(girl));
		if(currentStage==5)littleMode=(littleboy) FindObjectOfType(typeof(littleboy));

		//find got shot mode
		teaShot=(teacher) FindObjectOfType(typeof(teacher));
		
		//find normal students
		stuMode=(normalstudent[]) 	FindObjectsOfType(typeof(normalstudent));
		
		// These three flicker loops restart themselves and run for the object's whole life.
		StartCoroutine(angryOrNot());
		StartCoroutine(spaceFlash());
		StartCoroutine(flameFlash());
		
		//access students
		if(currentStage==1){
			student1=GameObject.Find("normalAa");
			student2=GameObject.Find("normalAb");
			student5=GameObject.Find("normalB1b");
			student6=GameObject.Find("normalB2a");
		}else if(currentStage==2){
			student1=GameObject.Find("normalAa");
			student2=GameObject.Find("normalAb");
			student3=GameObject.Find("normalAc");
			student4=GameObject.Find("normalB1a");
			student5=GameObject.Find("normalB1b");
			student6=GameObject.Find("normalB2a");
		}else if(currentStage==3){
			boss=GameObject.Find("fatboy");
			student1=GameObject.Find("normalAa");
			student2=GameObject.Find("normalAb");
			student3=GameObject.Find("normalAc");
			student4=GameObject.Find("normalB1a");
			student5=GameObject.Find("normalB1b");
			student6=GameObject.Find("normalB2a");
			student7=GameObject.Find("normalB2b");
		}else if(currentStage==4){
			boss=GameObject.Find("girl");
			student1=GameObject.Find("normalAa");
			student2=GameObject.Find("normalAb");
			student3=GameObject.Find("normalAc");
			student4=GameObject.Find("normalB1a");
			student5=GameObject.Find("normalB1b");
			student6=GameObject.Find("normalB2a");
			student7=GameObject.Find("normalB2b");
		}else if(currentStage==5){
			boss=GameObject.Find("littleboy");
			student1=GameObject.Find("normalAa");
			student2=GameObject.Find("normalAb");
			student3=GameObject.Find("normalAc");
			student4=GameObject.Find("normalB1a");
			student5=GameObject.Find("normalB1b");
			student6=GameObject.Find("normalB2a");
			student7=GameObject.Find("normalB2b");
		}
		
		lvlMngr = (LevelMngr) FindObjectOfType(typeof(LevelMngr));


	}	

	/// <summary>
	/// Every rect below is in the 1024-high space set by GUI.matrix, so the offsets stay put at any
	/// resolution.
	/// </summary>
	public void OnGUI(){

		//***HP BAR && MB BAR***//
		//change matrix to adjust according to resolution
		GUI.matrix = Matrix4x4.TRS (new Vector3(0, 0, 0), Quaternion.identity, new Vector3(Screen.height / nativeVerticalResolution, Screen.height / nativeVerticalResolution, 1)); 
		
		//rect for hp and mb bar
		Rect hpRect=new Rect(183,hpOffSet.y,296*hitPoints/maximumHitPoints,23);
		// Width is proportional to magic; spNum 50 of 100 gives 297*0.5 = 148.5 px.
		Rect spRect=new Rect(182,944,297*spNum/maxSp,23);
			
		//draw hp and mp gui
		GUI.DrawTexture(hpRect, hpBar, ScaleMode.StretchToFill,false,0);
        GUI.DrawTexture(spRect,spBar,ScaleMode.StretchToFill,false,0);
		//clock draw
		GUI.Label(new Rect(0, nativeVerticalResolution-clock.height-clockLayerOffset.y, clock.width, clock.height), clock);	
        GUI.Label(new Rect(0, nativeVerticalResolution-clockT.height-clockLayerOffset.y, clockT.width, clockT.height), clockT);	
			
        //***DISPLAY FLAME BAR && ANGER GUI***/
        
		//different student will trigger anger
		//current student is angry
        if(currentStage==1){
        	//check all students
        	anyAngry=student1.GetComponentInChildren<studentMode>().isAngry||
        			student2.GetComponentInChildren<studentMode>().isAngry||
        			student5.GetComponentInChildren<studentMode>().isAngry||
        			student6.GetComponentInChildren<studentMode>().isAngry;

			// Shows the countdown of the first angry student in list order, falling back to
			// student1; on boss stages the boss is always used.
			studentTemp=student1;
			if(student2.GetComponentInChildren<studentMode>().isAngry)studentTemp=student2;
			else if(student5.GetComponentInChildren<studentMode>().isAngry)studentTemp=student5;
			else if(student6.GetComponentInChildren<studentMode>().isAngry)studentTemp=student6;
			
		}else if(currentStage==2){
			//check all students
			anyAngry=student1.GetComponentInChildren<studentMode>().isAngry||
					student2.GetComponentInChildren<studentMode>().isAngry||
					student3.GetComponentInChildren<studentMode>().isAngry||
					student4.GetComponentInChildren<studentMode>().isAngry||
					student5.GetComponentInChildren<studentMode>().isAngry||
					student6.GetComponentInChildren<studentMode>().isAngry;
					
			studentTemp=student1;
			if(student2.GetComponentInChildren<studentMode>().isAngry)studentTemp=student2;
			else if(student3.GetComponentInChildren<studentMode>().isAngry)studentTemp=student3;
			else if(student4.GetComponentInChildren<studentMode>().isAngry)studentTemp=student4;
			else if(student5.GetComponentInChildren<studentMode>().isAngry)studentTemp=student5;
			else if(student6.GetComponentInChildren<studentMode>().isAngry)studentTemp=student6;
			
		}else if(currentStage==3){
			//check all students
			anyAngry=boss.GetComponentInChildren<studentMode>().isAngry||
					student1.GetComponentInChildren<studentMode>().isAngry||
					student2.GetComponentInChildren<studentMode>().isAngry||
					student3.GetComponentInChildren<studentMode>().isAngry||
					student4.GetComponentInChildren<studentMode>().isAngry||
					student5.GetComponentInChildren<studentMode>().isAngry||
					student6.GetComponentInChildren<studentMode>().isAngry||
					student7.GetComponentInChildren<studentMode>().isAngry;

			// On boss stages the anger countdown follows only the boss.
			studentTemp=boss;
		}else if(currentStage==4){
			//check all students
			anyAngry=boss.GetComponentInChildren<studentMode>().isAngry||
					student1.GetComponentInChildren<studentMode>().isAngry||
					student2.GetComponentInChildren<studentMode>().isAngry||
					student3.GetComponentInChildren<studentMode>().isAngry||
					student4.GetComponentInChildren<studentMode>().isAngry||
					student5.GetComponentInChildren<studentMode>().isAngry||
					student6.GetComponentInChildren<studentMode>().isAngry||
					student7.GetComponentInChildren<studentMode>().isAngry;
					
			studentTemp=boss;
		}else if(currentStage==5){
			
			anyAngry=boss.GetComponentInChildren<studentMode>().isAngry||
					student1.GetComponentInChildren<studentMode>().isAngry||
					student2.GetComponentInChildren<studentMode>().isAngry||
					student3.GetComponentInChildren<studentMode>().isAngry||
					student4.GetComponentInChildren<studentMode>().isAngry||
					student5.GetComponentInChildren<studentMode>().isAngry||
					student6.GetComponentInChildren<studentMode>().isAngry||
					student7.GetComponentInChildren<studentMode>().isAngry;
					
			studentTemp=boss;
		}
		
		//fly bonus bar
		if(lvlMngr.controlSpeed!=0){
			// While onFire is true, the bonus and combo are zeroed on every GUI pass, so no bonus
			// builds up.
			if(onFire){
				lvlMngr.bonusBar=0;
				lvlMngr.bonusCombo=0;
			}else{
				
                //rect flame bar
		        if(lvlMngr.bonusBar<lvlMngr.maxBonus){
		                
	                // The percent is cut to an int, and the bar grows upward from y 228. Example:
	                // bonusBar 30 of maxBonus 120 gives 25, so height = 215*25/100 = 53.75 and top
	                // = 174.25.
	                Rect flameRect=new Rect(7,228-(215*(int)((float)lvlMngr.bonusBar*100/(float)lvlMngr.maxBonus)/100f),
	        				290,215*(int)((float)lvlMngr.bonusBar*100/(float)lvlMngr.maxBonus)/100f);
	               
	                GUI.DrawTexture(flameRect, flame, ScaleMode.ScaleAndCrop,false,0);
	        	}else{	//click bonus bar
	        		// A full bonus shows the flickering click bar at full size (13 + 215 = 228).
	        		Rect flameRect=new Rect(7, 13,290,215);
	        		
	        		GUI.DrawTexture(flameRect, currFlameClick, ScaleMode.ScaleAndCrop,false,0);
	        		
	        	}

			}
		
		
			
		//teacher and student gui
			
		if(teaShot.gotShot)teaGUI=getShot;
		else{
			// Sets isPS and isAtt from all students; attacking takes priority over playing for the
			// portrait.
			decideMode();
			if(isAtt)teaGUI=stuAttack;
			else if (isPS) teaGUI=stuPlay;
			else teaGUI=stuNice;
		}
			
		if(anyAngry)stuGUI=currAngry;
		else stuGUI=notAngry;
			
		if(anyAngry){//if any student is angry, display fire animation
		
			Rect flameRect=new Rect(7, 234,290,215);	
			GUI.DrawTexture(flameRect, studentAnger, ScaleMode.ScaleAndCrop,false,0);
			
			//after pressing space,hide space GUI
			if(Input.GetKeyDown("space")){
				showSpace=false;
			}
			//show space tut if it's visible
			if(showSpace)GUI.Label(new Rect(30,450, spaceGUIShow.width/2, spaceGUIShow.height/2), spaceGUIShow);
		}else if(Time.time-studentTemp.GetComponentInChildren<studentMode>().calmSince<=studentTemp.GetComponentInChildren<studentMode>().timeToBeAngry){
			// if top students is on going to be angry, draw GUI
			Rect flameRect=new Rect(7, 449-215*((Time.time-studentTemp.GetComponentInChildren<studentMode>().calmSince)*100/studentTemp.GetComponentInChildren<studentMode>().timeToBeAngry)/100,
									290, 215*((Time.time-studentTemp.GetComponentInChildren<studentMode>().calmSince)*100/studentTemp.GetComponentInChildren<studentMode>().timeToBeAngry)/100);
			// Anger fill grows upward from y 449 as the countdown passes; at half of timeToBeAngry
			// the height is 107.5.
			GUI.DrawTexture(flameRect, studentAnger, ScaleMode.ScaleAndCrop,false,0);
			
			
			// Arms the space hint while anger builds, so it shows once a student turns angry,
			// until space is pressed.
			showSpace=true;
		}
		
		// The portraits are drawn only while controlSpeed is not 0; bars, clock and timer are
		// always drawn.
		GUI.Label(new Rect(5, 8, teaGUI.width, teaGUI.height), teaGUI);	
		GUI.Label(new Rect(5, stuGUI.height+3, stuGUI.width, stuGUI.height), stuGUI);	
			
		}
		//timer
		if(gameTime>10){
			// Shows two decimals: 12.3456 -> 1234.56 -> 1235 -> 12.35.
			GUI.Label(new Rect(30, 910,200, 100), ((Mathf.Round(gameTime*100))/100).ToString(), timerFontStyle);
		}else{
			GUI.Label(new Rect(30, 910,200, 100), ((Mathf.Round(gameTime*100))/100).ToString(), timerFontRedStyle);
		}
	}
	//apply damage
	public IEnumerator ApplyDamage (float damage){
		//hit
        hitPoints=hitPoints-damage;
       	// Both clips play at the teacher's position on every hit.
       	AudioSource.PlayClipAtPoint (gotHit, transform.position);

		AudioSource.PlayClipAtPoint (hit, transform.position);
		
		((Behaviour)GetComponentInChildren(typeof(resetCamera))).enabled=false;

		//camerashaking
		((Behaviour)GetComponentInChildren(typeof(cameraShake1))).enabled=true;
		((Behaviour)GetComponentInChildren(typeof(cameraShake2))).enabled=true;
		// While true, OnGUI shows the getShot portrait instead of the student-driven one.
		gotShot=true;
		
		// The camera shakes for 0.8 s. Death is checked only after the shake, so health can stay
		// at or below 0 for that time.
		yield return new WaitForSeconds(0.8f);
		((Behaviour)GetComponentInChildren(typeof(cameraShake1))).enabled=false;
		((Behaviour)GetComponentInChildren(typeof(cameraShake2))).enabled=false;
		((Behaviour)GetComponentInChildren(typeof(resetCamera))).enabled=true;
		
		gotShot=false;
		if(hitPoints<=0){
			Die ();
		}
	}
	
	//if playing
	public IEnumerator ApplyGaming(){
		
		hitPoints=hitPoints-2;
		if(hitPoints<=0){
			Die ();
		}
		yield return new WaitForSeconds(1);
		// Restarts itself by name, taking 2 HP each second until stopped by name; 500 HP lasts 250
		// s.
		StartCoroutine("ApplyGaming");
	}
	
	//if sleeping
	public IEnumerator ApplySleeping(){
			
		hitPoints=hitPoints-2;
		if(hitPoints<=0){
			Die ();
		}
		yield return new WaitForSeconds(1);
		StartCoroutine("ApplySleeping");
	}

	//if studnet is playing, always apply gaming
	public IEnumerator GamingDamage (bool damage) {
		if (damage == true) {
			hitPoints=hitPoints-2;
			if(hitPoints<=0){
				Die ();
			}
			yield return new WaitForSeconds(1);
			// Each pass starts a new named instance with true; calling it with false stops every
			// running "GamingDamage" instance.
			StartCoroutine("GamingDamage", true);
		}
		
		else StopCoroutine("GamingDamage");
	}
	
	////if sleeping, always apply sleeping
	public IEnumerator SleepingDamage (bool damage) {
		if (damage == true) {
			hitPoints=hitPoints-2;
			if(hitPoints<=0){
				Die ();
			}
			yield return new WaitForSeconds(1);
			StartCoroutine("SleepingDamage", true);
		}
		
		else StopCoroutine("SleepingDamage");
	}

	//if dead
	public void Die () {
		
		//play death sound
		if (die) AudioSource.PlayClipAtPoint (die, transform.position);
		
		//disable all scripts on teacher
		MonoBehaviour contollerScript;
		// Also disables this script, so Update and the timeout check stop before the scene change.
		foreach (Component c in GetComponentsInChildren(typeof(MonoBehaviour))){
			contollerScript = c as MonoBehaviour;
			if (contollerScript) contollerScript.enabled = false;
		}
		
		//back to lose 
		Application.LoadLevel (3);
		//cursor back on
		Screen.lockCursor = false;
	}

	public void Update()
	{
		//timer
		gameTime-=Time.deltaTime;
		if(!isTut){
			// Time.timeScale must be 1, so space does nothing while time is slowed or paused. The
			// else-if lets one press toggle only once.
			if(Time.timeScale==1&&Input.GetKeyDown("space")&&key==1)
			{
				//spell
				((Behaviour)GetComponent("MouseLook")).enabled=false;
				((Behaviour)GetComponent("skillGUI")).enabled=false;
				((Behaviour)GetComponent("bonusGUI")).enabled=true;
				((Behaviour)GetComponentInChildren(typeof(Camera))).enabled=false;
				((Behaviour)GetComponentInChildren(typeof(changeWeapon))).enabled=false;
				// Flip the state so the next press takes the other branch.
				key=0;
			}else if(Time.timeScale==1&&Input.GetKeyDown("space")&&key==0)
			{
				//normal
				((Behaviour)GetComponent("MouseLook")).enabled=true;
				((Behaviour)GetComponent("skillGUI")).enabled=true;
				((Behaviour)GetComponent("bonusGUI")).enabled=false;
				((Behaviour)GetComponentInChildren(typeof(Camera))).enabled=true;
				((Behaviour)GetComponentInChildren(typeof(changeWeapon))).enabled=true;
				key=1;

			}
			
			//go to lose sccene if time out
			if(gameTime<=0){
				// Reset before loading so a reused timer starts full instead of at or below 0.
				gameTime=totalTime;
				Application.LoadLevel (3);
			}
		}
		
	}

	//add hitpoints
	public void AddDignity()
	{
	// Each call heals 10, clamped to the maximum.
	hitPoints+=10;
	
		//hp can't over max hp
	if(hitPoints>maximumHitPoints)
		hitPoints=maximumHitPoints;

	Debug.Log("hp added");
	}	

	//add sp
	public void AddSP()
	{
		// Each call adds 5 magic, clamped to maxSp.
		spNum+=5;
	
		//sp can't over max sp
		if(spNum>maxSp)
			spNum=maxSp;

		Debug.Log("sp added");
	}	
	
	//return hp for light
	public float ReturnHPandMHP(){
		// Ratio from 0 to 1 while health is in range; 250/500 gives 0.5.
		return hitPoints/maximumHitPoints;
	}
	
	//detect anger
	public IEnumerator angryOrNot(){
		
			//is angry, flashing
			currAngry=beAngry;
			// Alternates two images every 0.2 s, a 0.4 s flash cycle.
			yield return new WaitForSeconds(0.2f);
			currAngry=angryFlash;
			yield return new WaitForSeconds(0.2f);
			
			StartCoroutine("angryOrNot");
	}
	
	//decide mode
	public void decideMode(){
		//back to nice
		isPS=isAtt=false;
		// Boss attack is read inside the loop, so it counts only when at least one normal student
		// exists.
		for(int i=0;i<stuMode.Length;i++){
			//is playing or attacking?
			isPS=isPS||stuMode[i].stuPlaying;
			isAtt=isAtt||stuMode[i].stuAttacking;
			
			//check for bosses
			if(currentStage==3)isAtt=isAtt||fatMode.stuAttacking;
			if(currentStage==4)isAtt=isAtt||girlMode.stuAttacking;
			if(currentStage==5)isAtt=isAtt||littleMode.stuAttacking;
		}
	}
	
	
	
	//*tutorial*///

	//show space tutorial
	public IEnumerator spaceFlash(){
		
			//space normal show
			spaceGUIShow=spaceGUI;
			// The space hint image swaps every 0.2 s while shown.
			yield return new WaitForSeconds(0.2f);
			//space flashes
			spaceGUIShow=spaceGUIBright;
			yield return new WaitForSeconds(0.2f);
			
			//loop
			StartCoroutine("spaceFlash");
	}
	
	//flame bonus click flash
	public IEnumerator flameFlash(){
		
			//flame click image normal
			currFlameClick=flameClickFlash;
			// The click bar image swaps every 0.2 s for the full-bonus flash.
			yield return new WaitForSeconds(0.2f);
			
			//flame click image flickering
			currFlameClick=flameClickTexture;
			yield return new WaitForSeconds(0.2f);
			
			StartCoroutine("flameFlash");
	}

}
