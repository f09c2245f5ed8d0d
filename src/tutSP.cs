/*
 * Spawns a clickable formula character that either pops up in place or falls from the top of the
 * screen. Start asks the shared level manager for a formula number, picks a lifetime and an
 * appearance type, and places the object, using the static zQueue to stagger depth. Update then
 * animates the chosen type each frame, scaling motion and the pop timer by the manager's control
 * speed. OnMouseDown reports the click to the manager and spawns an effect.
 */
using System;
using UnityEngine;

[Serializable]
public class tutSp : MonoBehaviour {
	// Set another script
	static tutLvlMngr lvlMngr;

	// Click effect
	public GameObject clickEffectBlue; 

	public string formulaCharVar = "formula_SP"; 
	public string formulaAppearType;    
	public int formulaNumber = 0; 


	public int popEffectCount = 0; 
	public bool popEffect = true; 
	public bool popEnlarged = false; 
	
	public float charLifeTime = 1; 		
	public float timePassed = 0; 
	
	/*
	 * Drop Speed
	 */ 
	public float dropSpeed; 
	public float dropMaxSpeed = 5;
	public float dropMinSpeed = 1;
	
	public int frameCounter = 0; 
	public bool goRight = true; 
	

	public void Awake () {
		lvlMngr = (tutLvlMngr)FindObjectOfType(typeof(tutLvlMngr));
	}

	// Find number to show what character should be appear
	public void Start () {
		formulaNumber = lvlMngr.GetFormulaNumber (); 
		// The int overload of Random.Range excludes its maximum, so the lifetime is 3 or 4
		// seconds.
		charLifeTime = UnityEngine.Random.Range (3,  5); 

		// Character queue, control position z to quaranteen the sequence of characters
		zQueue++; 
		
		// Values 51 to 99 pick Pop, so Pop has a 49 in 100 chance and Drop gets the rest.
		if (UnityEngine.Random.Range (0, 100) > 50) {
			formulaAppearType = "Pop"; 
			
			transform.position = new Vector3 (UnityEngine.Random.Range(-4, 6), 
			                                  UnityEngine.Random.Range(-3f, 5.5f), 
			                                  transform.position.z + zQueue); 
		} else {
			
			formulaAppearType = "Drop"; 
			dropSpeed = UnityEngine.Random.Range (dropMinSpeed, dropMaxSpeed);
			transform.position = new Vector3 (UnityEngine.Random.Range(-4, 6), 7, transform.position.z + zQueue); 
		}
		
		// zQueue is shared by every instance; each spawn adds one to its z offset, and it resets
		// to 0 after passing 50, so depths cycle.
		if (zQueue > 50)
			zQueue = 0; 
	}
	public static int  zQueue = 0 ; 
	public void Update () {
		if (formulaAppearType == "Pop") {
			// Once appeared
			if (popEffect == true){ // Enlarged effect
				// Grows by 0.01 per axis for 15 frames, then shrinks back the same way; once the
				// count returns to 0 the pop effect ends.
				if (popEffectCount < 15 && popEnlarged == false) {
					transform.localScale += new Vector3 (0.010f, 0, 0); 
					transform.localScale += new Vector3 (0, 0.010f, 0); 
					transform.localScale += new Vector3 (0, 0, 0.010f); 
					popEffectCount++; 
				} else if (popEffectCount > 0) {
					popEnlarged = true; 
					transform.localScale -= new Vector3 (0.010f, 0, 0); 
					transform.localScale -= new Vector3 (0, 0.010f, 0); 
					transform.localScale -= new Vector3 (0, 0, 0.010f); 
					popEffectCount--; 
					
					if (popEffectCount == 0) {
						popEffect = false; 
					}
				}
			}
			
			// When character die
			if (timePassed > charLifeTime ) {	// constant speed life time
				// Past the lifetime, popEffectCount is reused to shrink by 0.1 per axis for up to
				// ten frames before the object is destroyed.
				if (popEffectCount < 10) {
					transform.localScale -= new Vector3 (0.1f, 0, 0); 
					transform.localScale -= new Vector3 (0, 0.1f, 0); 
					transform.localScale -= new Vector3 (0, 0, 0.1f); 
					popEffectCount ++; 
				} else {
					Destroy(gameObject); 
				}
			}
			
			// Timer to show character
			if (lvlMngr.ReturnControlSpeed () != 0)
				timePassed += Time.deltaTime; 
		}
		
		if (formulaAppearType == "Drop") {
			transform.Translate (Vector3.down * dropSpeed * lvlMngr.ReturnControlSpeed () * Time.deltaTime); 
			
			// Wobble to left or  right
			if (frameCounter % 100 == 0) {
				// frameCounter starts at 0, so the first frame flips goRight to false and the
				// drift begins leftward; later flips come each time the counter reaches 100.
				if (goRight == true)
					goRight = false; 
				else 
					goRight = true; 
			}	
			
			if (goRight == true) 
				transform.Translate (Vector3.right * dropSpeed * Time.deltaTime * lvlMngr.ReturnControlSpeed ()); 
			else 
				transform.Translate (Vector3.left * dropSpeed * Time.deltaTime * lvlMngr.ReturnControlSpeed ()); 
			
			// Destory game object, when it out of bounds and reduce char number
			if (transform.position.y <= -5) {
				// Only the Drop path reports the removal to the manager.
				Destroy (gameObject);
				lvlMngr.ReduceCharAmount();
			}
		}
		
		if (frameCounter > 100)
			frameCounter = 0; 
		frameCounter++; 
	}
	
	// Clicked Action
	public void OnMouseDown () {
		lvlMngr.OnClickCharVar (formulaCharVar); 
		
		// Show slice effects
		float slice_x = gameObject.transform.position.x; 
		float slice_y = gameObject.transform.position.y; 
		
		// The effect keeps the character's x and y but sits 1 unit lower in z.
		Vector3 clickEffectPosition = new Vector3 (slice_x, slice_y, gameObject.transform.position.z - 1f); 
		
		Instantiate (clickEffectBlue, clickEffectPosition , gameObject.transform.rotation); 
	}
}
