using System;
using UnityEngine;

[Serializable]
public class tutMusic : MonoBehaviour {
	// Find game object for controlling
	static tutLvlMngr lvlMngr; 
	static tutStuMode theStuMode; 
	
	// Define audio clips
	public AudioClip stuAtkMode; 			// For attack mode
	public AudioClip normalMode;  		// For main
	public AudioClip bonusMode;  			// For bonus event
	
	// Check playing music
	public bool booleanStu = false; 
	public bool booleanNor = false; 
	public bool booleanBon = false; 
	
	public void Awake () {
		theStuMode = (tutStuMode)FindObjectOfType(typeof(tutStuMode));
		lvlMngr = (tutLvlMngr)FindObjectOfType(typeof(tutLvlMngr));
	}
	
	/// <summary>
	/// Angry mode wins over bonus and normal each frame; the three flags make sure a clip is
	/// restarted only once, when the mode first changes.
	/// </summary>
	public void Update () {
		if (theStuMode.isAngry) {
			if (booleanStu == false) {
				booleanNor = false; 
				booleanBon = false; 
				booleanStu = true; 
				audio.clip = stuAtkMode;
				audio.volume = 1.2f;
				audio.Play();
			}
		}
		else if (lvlMngr.bonusEvent == true) {
			// The else-if keeps this branch out whenever the enemy is angry, so the bonus clip
			// also takes over from the attack music once the anger ends.
			if (booleanBon == false) {
				booleanNor = false; 
				booleanBon = true; 
				booleanStu = false; 
				audio.clip = bonusMode;
				audio.volume = 0.9f;
				audio.Play();
			}			
		}
		else {
			if (booleanNor == false) {
				booleanNor = true; 
				booleanBon = false; 
				booleanStu = false; 
				audio.clip = normalMode;
				audio.volume = 0.5f;
				audio.Play();
			}		
		}
	}
}
