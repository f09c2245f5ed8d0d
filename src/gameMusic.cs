/*
 * Switches among three named music sources so that one plays and the other two are paused. Angry
 * music plays when the studentMode found at Awake reports isAngry. Otherwise bonus music plays
 * while the bonus plan's renderer is visible, and ordinary music plays in any other case.
 */
using UnityEngine;

[System.Serializable]
public class gameMusic : MonoBehaviour 
{
	public GameObject pointBonusPlan;
	/// <summary>
	/// Static, so it is shared by every gameMusic instance; each Awake overwrites it with a
	/// studentMode found in the scene.
	/// </summary>
	private static studentMode stuMode;

	public void Awake(){
		stuMode = (studentMode)FindObjectOfType(typeof(studentMode));
	}
	
	public void changeMusic(){
		if (stuMode.isAngry) {
			((AudioSource)GameObject.Find("angryMusic").GetComponent(typeof(AudioSource))).Play();	
			((AudioSource)GameObject.Find("bonusMusic").GetComponent(typeof(AudioSource))).Pause();
			((AudioSource)GameObject.Find("ordinaryMusic").GetComponent(typeof(AudioSource))).Pause();
		}
		else if(pointBonusPlan.renderer.enabled){
			((AudioSource)GameObject.Find("angryMusic").GetComponent(typeof(AudioSource))).Pause();	
			((AudioSource)GameObject.Find("bonusMusic").GetComponent(typeof(AudioSource))).Play();
			((AudioSource)GameObject.Find("ordinaryMusic").GetComponent(typeof(AudioSource))).Pause();
		}else{
			((AudioSource)GameObject.Find("angryMusic").GetComponent(typeof(AudioSource))).Pause();	
			((AudioSource)GameObject.Find("bonusMusic").GetComponent(typeof(AudioSource))).Pause();
			((AudioSource)GameObject.Find("ordinaryMusic").GetComponent(typeof(AudioSource))).Play();			
		}		
	}
	
	public void Main() {}
}
