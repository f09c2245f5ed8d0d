/*
 * Runs the tutorial player's health, timer and heads-up display. Awake caches scene objects into
 * static fields and starts three coroutines that restart themselves by name, swapping textures
 * every 0.2 seconds for the flashing images OnGUI draws. OnGUI lays out bars, clock, the bonus
 * meter, portraits and the fatboy anger meter on a 1024-high virtual screen. ApplyDamage shakes
 * the camera for 0.8 seconds, and Die disables this object's scripts and loads scene index 3, as
 * Update also does when time runs out.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class tutTeacher : MonoBehaviour
{
	/// <summary>
	/// OnGUI divides Screen.height by this to scale the layout, so on a 768-pixel screen everything
	/// draws at 0.75 size.
	/// </summary>
	public float nativeVerticalResolution = 1024.0f;

	public float hitPoints = 500;

	public float spNum = 100;

	public float maximumHitPoints = 500;

	public float maxSp = 100;

	public AudioClip die;

	public AudioClip hit;

	public AudioClip gotHit;

	public bool gotShot = false;

	public int key = 0;

	public Texture2D hpBar;

	public Texture2D spBar;

	public Vector2 hpOffSet = new Vector2(180, 895);

	public Vector2 spOffSet = new Vector2(180, 950);

	/// <summary>
	/// These fields are static, so every tutTeacher shares them and each Awake overwrites them.
	/// </summary>
	static tutLvlMngr lvlMngr;

	static tutStuMode theStuMode;

	public bool onFire = false;

	public Texture2D flame;

	public Texture2D studentAnger;

	public Texture2D flameClickTexture;

	public Texture2D flameClickFlash;

	private Texture2D currFlameClick;

	public Texture2D clock;

	public Texture2D clockT;

	public GUIStyle timerFontStyle;

	public GUIStyle timerFontRedStyle;

	public float time = 180;

	public Vector2 clockLayerOffset = new Vector2(0, 0);
	
	static tutNormalStu[] stuMode;
    static tutFatboy fatMode;
    static tutTeacher teaShot;
    static tutStuMode[] stuAnger;

	public Texture2D notAngry;
	public Texture2D beAngry; 
	public Texture2D angryFlash;

	public Texture2D stuNice;
	public Texture2D stuPlay;
	public Texture2D stuAttack;
	public Texture2D getShot;
	private Texture2D currAngry;
	private Texture2D teaGUI;
	private Texture2D stuGUI;

	public bool isPS;
	public bool isAtt;

	public bool anyAngry = false;

	public bool isHundred = false;

	public bool isTut = false;


	// for space
	bool showSpace = false;
	
	public Texture2D spaceGUI;
	public Texture2D spaceGUIBright;
	private Texture2D spaceGUIShow;
		
	public static float totalTime = 180;

	public void Awake ()
	{
		fatMode = (tutFatboy)(FindObjectOfType(typeof(tutFatboy)));
		teaShot = (tutTeacher)(FindObjectOfType(typeof(tutTeacher)));
		stuMode = (tutNormalStu[])(FindObjectsOfType(typeof(tutNormalStu)));
		stuAnger = (tutStuMode[])(FindObjectsOfType(typeof(tutStuMode)));
		theStuMode = (tutStuMode)(FindObjectOfType(typeof(tutStuMode)));

		StartCoroutine_Auto (angryOrNot ());

		StartCoroutine_Auto (spaceFlash ());
		
		StartCoroutine_Auto (flameFlash ());
		
		lvlMngr = (tutLvlMngr)FindObjectOfType(typeof(tutLvlMngr));
	}

	public void OnGUI ()
	{
		GUI.matrix = Matrix4x4.TRS (new Vector3 (0, 0, 0), Quaternion.identity, new Vector3 (Screen.height / nativeVerticalResolution,
				Screen.height / nativeVerticalResolution, 1));
		
		// Bar width scales with health: 250 of 500 hit points gives 296 * 250 / 500 = 148 pixels.
		var hPRect = new Rect (183, hpOffSet.y, 296 * hitPoints / maximumHitPoints, 23);
		var sPRect = new Rect (182, 944, 297 * spNum / maxSp, 23);
		
		GUI.DrawTexture (hPRect, hpBar, ScaleMode.StretchToFill, false, 0);
		GUI.DrawTexture (sPRect, spBar, ScaleMode.StretchToFill, false, 0);
			
		// Anchors the clock to the bottom of the 1024-high layout, raised by clockLayerOffset.y.
		GUI.Label (new Rect (0, nativeVerticalResolution - clock.height - clockLayerOffset.y, 
			clock.width, clock.height), clock);
		
		GUI.Label (new Rect (0, nativeVerticalResolution - clockT.height - clockLayerOffset.y, 
			clockT.width, clockT.height), clockT);
		
		// The meters and portraits below draw only while the level manager's controlSpeed is
		// nonzero.
		if(lvlMngr.controlSpeed != 0) {
			var rect1 = new Rect (7, 13, 290, 215); 
			
			if(onFire) {
				// While onFire is set, the bonus meter and combo are held at zero, so no flame bar
				// draws.
				lvlMngr.bonusBar = 0;
				lvlMngr.bonusCombo = 0;
			} else if(lvlMngr.bonusBar < lvlMngr.maxBonus) {
				// Fills a 215-pixel column upward from y 228. For example, bonusBar 30 of maxBonus
				// 60 is 50 percent, which gives 107.5 pixels.
				var barInc1 = (((lvlMngr.bonusBar * 100) / lvlMngr.maxBonus) * 215) / 100f; 
				var rect1B = new Rect (7, 228-barInc1, 290, barInc1);
				
				GUI.DrawTexture (rect1B, flame,ScaleMode.ScaleAndCrop,false, 0);
			} else {
				GUI.DrawTexture (rect1, currFlameClick,ScaleMode.ScaleAndCrop,false, 0);
			}	
			
			
			
			
			// The portrait priority is shot first, then attacking, then playing, then nice.
			if(teaShot.gotShot)
				teaGUI = getShot;
			else {
				decideMode();
				if(isAtt) {
					teaGUI = stuAttack;
				}
				else if(isPS) {
					teaGUI = stuPlay;
				}
				else {
					teaGUI = stuNice;
				}
			}
			
			// anyAngry is true when any element of stuAnger is angry.
			anyAngry = false;
			foreach(var ka in stuAnger) {
				anyAngry = anyAngry || ka.isAngry;
			}
			
			
			// The student portrait follows only the tutStuMode found under the object named
			// fatboy.
			if(((tutStuMode)GameObject.Find("fatboy").GetComponentInChildren(typeof(tutStuMode))).isAngry == true ) 
				stuGUI = currAngry;
			else 
				stuGUI = notAngry;
			
			if(((tutStuMode)GameObject.Find("fatboy").GetComponentInChildren(typeof(tutStuMode))).isAngry == true) {
				var rect2 = new Rect (7, 234, 290, 215); 
				GUI.DrawTexture (rect2, studentAnger, ScaleMode.ScaleAndCrop,false, 0);
				
				
				// Shows the flashing space prompt at half its texture size while the fatboy is
				// angry.
				GUI.Label (new Rect (30, 450, spaceGUIShow.width/2, spaceGUIShow.height/2), spaceGUIShow);
				
			} else {		
				if(theStuMode.isStart) {
					// Once the calm period has run past timeToBeAngry, no partial anger bar is
					// drawn.
					if((Time.time - theStuMode.calmSince) > theStuMode.timeToBeAngry) { 
						
					} else { 
						// Bar height is 215 times the elapsed share of timeToBeAngry, so 2 of 8
						// seconds gives 53.75 pixels, drawn upward from y 449. From 100 pixels on,
						// or while isHundred is set, a fixed 100-pixel block is drawn instead.
						if(((215 * (((Time.time - theStuMode.calmSince)*100) / theStuMode.timeToBeAngry ) )/100) < 100 && !isHundred) {
							var rect3 = new Rect (7, 449 - ((215 * (((Time.time - theStuMode.calmSince)*100) / theStuMode.timeToBeAngry ) )/100), 290, (215 * (((Time.time - theStuMode.calmSince)*100) / theStuMode.timeToBeAngry ) )/100); 
							GUI.DrawTexture (rect3, studentAnger,ScaleMode.ScaleAndCrop,false, 0);
						}
						else {
							var rect5 = new Rect (7, 349, 290, 100); 			
							GUI.DrawTexture (rect5, studentAnger,ScaleMode.ScaleAndCrop,false, 0);
						}
					}
				}
			}
			GUI.Label (new Rect (5, 8, teaGUI.width, teaGUI.height), teaGUI);
			
			GUI.Label (new Rect (5, stuGUI.height + 3, stuGUI.width, stuGUI.height), stuGUI);
		} 
		
		// time
		if(time > 10)
			GUI.Label(new Rect(30, 910, 200, 100), (Mathf.Round(time*100) / 100).ToString(), timerFontStyle);
		else
			GUI.Label(new Rect(30, 910, 200, 100), (Mathf.Round(time*100) / 100).ToString(), timerFontRedStyle);
		 
	}

	/// <summary>
	/// Only a hit that arrives while gotShot is clear plays sounds and shakes the camera, and
	/// gotShot blocks repeats for 0.8 seconds. Either way, a hit at zero or fewer hit points calls
	/// Die.
	/// </summary>
	public IEnumerator ApplyDamage (float damage)
	{
		if (gotShot == false) {
			
			AudioSource.PlayClipAtPoint (gotHit, transform.position);
			
			AudioSource.PlayClipAtPoint (hit, transform.position);
			
			((resetCamera)GetComponentInChildren(typeof(resetCamera))).enabled = false; 
			
			((cameraShake1)GetComponentInChildren(typeof(cameraShake1))).enabled = true;
					
			((cameraShake2)GetComponentInChildren(typeof(cameraShake2))).enabled = true;
			
			// gotShot also switches OnGUI's teacher portrait to getShot until the wait ends.
			gotShot = true;
			
			yield return new WaitForSeconds (0.8f);
			
			((cameraShake1)GetComponentInChildren(typeof(cameraShake1))).enabled = false;
					
			((cameraShake2)GetComponentInChildren(typeof(cameraShake2))).enabled = false;
			
			((resetCamera)GetComponentInChildren(typeof(resetCamera))).enabled = true;
			
			gotShot = false;
		

			if(hitPoints <= 0) 
				Die();
		}
		else {
			if(hitPoints <= 0) 
				Die();
		}
		
		yield break;
	}
	
	public IEnumerator ApplyGaming ()
	{
		
		if(hitPoints <= 0) 
			Die();
		
		yield return new WaitForSeconds (1.0f);
	
		// Starting the next run by name lets StopCoroutine("ApplyGaming") end this once-a-second
		// death check; each run ends after it starts the next one.
		StartCoroutine("ApplyGaming");	
		
		yield break;
    }
	
	public IEnumerator ApplySleeping ()
	{
		
		if(hitPoints <= 0) 
			Die();
		
		yield return new WaitForSeconds (1.0f);
	
		StartCoroutine("ApplySleeping");	
		
		yield break;
    }
	
	public IEnumerator GamingDamage (bool damage) {
		if(damage == true) {
			if(hitPoints <= 0) 
				Die();
			yield return new WaitForSeconds (1.0f);
			StartCoroutine("GamingDamage", true);
		}
		else {
			// Calling this with false stops every running GamingDamage loop that was started by
			// name.
			StopCoroutine("GamingDamage");
		} 
		yield break;
	}

	public IEnumerator SleepingDamage (bool damage) {
		if(damage == true) {
			if(hitPoints <= 0) 
				Die();
			yield return new WaitForSeconds (1.0f);
			StartCoroutine("SleepingDamage", true);
		}
		else {
			StopCoroutine("SleepingDamage");
		} 
		yield break;
	}
	

	
	public void Die ()
	{
		if (die) 
			AudioSource.PlayClipAtPoint (die, transform.position);
		
		var components = GetComponentsInChildren (typeof(MonoBehaviour));
		
		// Disables every MonoBehaviour on this object and its children, this one included, before
		// the scene changes.
		foreach (MonoBehaviour up in components) {
			if (up) {
				up.enabled = false;
			}
		}
		
		Application.LoadLevel (3);
		Screen.lockCursor = false;
	}

	public void Update () {
		
		if(!isTut) {
			// key is a toggle that starts at 0. Space with key 0 restores look, skill GUI, camera
			// and weapon switching, and space with key 1 hands control to the bonus GUI. The else
			// keeps one press from toggling twice.
			if ((Time.timeScale == 1) && Input.GetKeyDown ("space") && key == 1) 
			{
				((Behaviour)this.GetComponent("MouseLook")).enabled = false; 
				((Behaviour)this.GetComponent("skillGUI")).enabled = false;
				((Behaviour)this.GetComponent("tutBonusGUI")).enabled = true;
				((Behaviour)this.GetComponentInChildren(typeof(Camera))).enabled = false;
				((Behaviour)this.GetComponentInChildren(typeof(changeWeapon))).enabled = false;
		        key = 0;
			}
			else if((Time.timeScale == 1) && Input.GetKeyDown ("space") && key == 0) 
			{
				((Behaviour)this.GetComponent("MouseLook")).enabled = true;
				((Behaviour)this.GetComponent("skillGUI")).enabled = true; 
				((Behaviour)this.GetComponent("tutBonusGUI")).enabled = false;
				((Behaviour)this.GetComponentInChildren(typeof(Camera))).enabled = true;
				((Behaviour)this.GetComponentInChildren(typeof(changeWeapon))).enabled = true;
				key = 1;
			}

		}
		if(!isTut) {
			if(time <= 0) {
				time = totalTime;
				Application.LoadLevel(3);
			}
		}
		
			
	}
	
	public void AddDignity() {
		// Caps hitPoints at the maximum, so 520 becomes 500 and lower values are left as they are.
		if(hitPoints > maximumHitPoints)
			hitPoints = maximumHitPoints;
		Debug.Log("hp added");
	}
	
	public void AddSP() {
		if(spNum > maxSp)
			spNum = maxSp;
		Debug.Log("sp added");	
	}
	
	/// <summary>
	/// Returns health as a fraction of the maximum, so 125 of 500 gives 0.25.
	/// </summary>
	public float ReturnHPandMHP() {
		return hitPoints / maximumHitPoints;
	}
	
	/// <summary>
	/// Alternates currAngry between two textures every 0.2 seconds, a 0.4-second cycle, by
	/// restarting itself by name.
	/// </summary>
	public IEnumerator angryOrNot () {
			currAngry = beAngry;  
			yield return new WaitForSeconds(0.2f);
			
			currAngry = angryFlash;  
			yield return new WaitForSeconds(0.2f);
			StartCoroutine("angryOrNot");
			
			yield break;
	}
	
	public void decideMode() {
		isPS = isAtt = false;
		
		// fatMode's flag is read only inside the loop, so with no tutNormalStu objects both flags
		// stay false.
		for(var kb = 0;kb < stuMode.Length;kb++) {
			isPS = isPS || stuMode[kb].stuPlaying;
			isAtt = isAtt || stuMode[kb].stuAttacking || fatMode.stuAttacking;
		}
	} 
	
	public IEnumerator spaceFlash () { 
		spaceGUIShow = spaceGUI;  
		yield return new WaitForSeconds(0.2f);
		
		spaceGUIShow = spaceGUIBright;  
		yield return new WaitForSeconds(0.2f);
		StartCoroutine("spaceFlash");		
		yield break;
	}
	

	
	/// <summary>
	/// Uses the same 0.2-second flash as angryOrNot, here for the full bonus meter texture.
	/// </summary>
	public IEnumerator flameFlash () {
		currFlameClick = flameClickFlash;  
		yield return new WaitForSeconds(0.2f);
		
		currFlameClick = flameClickTexture;  
		yield return new WaitForSeconds(0.2f);
		StartCoroutine("flameFlash");	 	
		yield break;
	
	}
}
