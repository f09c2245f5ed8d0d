using System;
using UnityEngine;

[Serializable]
public class tutSkull : MonoBehaviour {
	// Define game objects
	static tutStuMode stuMode; 

	// Booleans to indicate if angry bar is idendic to skull bar
	public bool isHundred = false; 
	
	// Find game objects
	public void Awake () {
		stuMode = (tutStuMode)FindObjectOfType(typeof(tutStuMode));
	}
	
	/// <summary>
	/// The bar is 168 pixels high when angry; otherwise its height grows with time since calmSince,
	/// relative to timeToBeAngry.
	/// </summary>
	public void OnGUI () {
		// Get status
		if (((tutStuMode)GameObject.Find("fatboy").GetComponentInChildren(typeof(tutStuMode))).isAngry == true) {
			// When Stu is angry, transforming GUI texture to Angry Skull
			Rect texture; 
			float height;

			// Extend height
			height = 168;

			texture = guiTexture.pixelInset; 
			
			texture.height = height; 
			
			guiTexture.pixelInset = texture;
		} else if (stuMode.isStart == true) {
			
			// Once the elapsed time passes timeToBeAngry, the height is left as it was until the
			// angry state sets it.
			if (!(Time.time - stuMode.calmSince > stuMode.timeToBeAngry)) {
				// Example: with timeToBeAngry 10 and 5 s elapsed the height is 168 * 50 / 100 =
				// 84; from about 59.5% of the time the value reaches 100, where the else branch
				// caps it.
				if (168 * ((Time.time - stuMode.calmSince) * 100 / stuMode.timeToBeAngry) / 100 < 100 && isHundred == false) {
					// When angry bar is less than 67%, does not transform GUI texture
					Rect texture; 
					float height;

					// Extend height
					height = 168 * ((Time.time - stuMode.calmSince) * 100 / stuMode.timeToBeAngry) / 100;

					texture = guiTexture.pixelInset; 
					
					texture.height = height; 
					
					guiTexture.pixelInset = texture;
				} else {
			
					// When angry bar close to 67%, does not transform GUI texture
					Rect texture; 
					float height;
					
					// Extend height
					height = 100;
					
					texture = guiTexture.pixelInset; 
					
					texture.height = height; 
					
					guiTexture.pixelInset = texture;
				}
			}
		}
	}
}
