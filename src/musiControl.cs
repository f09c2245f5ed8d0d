/*
 * Picks the background clip every frame from game state. The teacher's anyAngry takes priority
 * over the level manager's bonusEvent, and normal music plays otherwise.
 */
using UnityEngine;

[System.Serializable]
public class musiControl : MonoBehaviour
{
	public AudioClip stuAtkMode;
	public AudioClip normalMode;
	public AudioClip bonusMode;
	
	public bool booleanStu = false;
	public bool booleanNor = false;
	public bool booleanBon = false;
	
	private static LevelMngr lvlMngr;
	
	public void Awake(){
		lvlMngr = (LevelMngr)FindObjectOfType(typeof(LevelMngr));
	}
	
	public void Update(){
		teacher tch = (teacher)GameObject.Find("teacher").GetComponent(typeof(teacher));
		if ((tch.anyAngry)) {
			// The three flags record which clip is current, so a clip is assigned and restarted
			// only when the state changes, not on every frame.
			if (!booleanStu){
			booleanNor = false;
			booleanBon = false;
			booleanStu = true;
			audio.clip = stuAtkMode;
			audio.volume = 1.2F;
			audio.Play();
			}
		}else{
			if(lvlMngr.bonusEvent){
				if(!booleanBon){
				booleanNor = false;
				booleanBon = true;
				booleanStu = false;
				audio.clip = bonusMode;
				audio.volume = 0.9F;
				audio.Play();
				}
			}else{
				if(!booleanNor){
				booleanNor = true;
				booleanBon = false;
				booleanStu  = false;
				audio.clip = normalMode;
				audio.volume = 0.5F;
				audio.Play();
				}
			}
		}
	}
	
	public void Main() {}
}
