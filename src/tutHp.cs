/*
 * Spawns a clickable character that either pops in place or drops in a zigzag, picked at random in
 * Start, and animates it each frame until it destroys itself. It shares one tutLvlMngr, found in
 * Awake before Start reads it; the manager's control speed scales drop movement and pauses the pop
 * timer.
 */
using UnityEngine;

[System.Serializable]
public class tutHp : MonoBehaviour {
	
	static tutLvlMngr lvlMngr;
	public GameObject  clickEffectGreen;
	public string formulaCharVar = "formula_HP";
	public string formulaAppearType;
	public int formulaNumber = 0;
	public int popEffectCount = 0;
	public bool popEffect = true;
	public bool popEnlarged = false;
	public float charLifeTime = 1f;
	public float timePassed = 0;
	public float dropSpeed;
	public float dropMaxSpeed = 5f;
	public float dropMinSpeed = 1f;
	public int frameCounter = 0;
	public bool goRight = true;
	/// <summary>
	/// Shared across instances so each spawn gets a deeper z offset; reset after it passes 50.
	/// </summary>
	public static int zQueue = 0;
		
	public void Awake () {
		lvlMngr = (tutLvlMngr) FindObjectOfType(typeof(tutLvlMngr));
	}

	// Use this for initialization
	public void Start () {
		formulaNumber = lvlMngr.GetFormulaNumber();
		// Integer overload excludes the maximum, so lifetime is 3 or 4 seconds.
		charLifeTime = Random.Range (3,5) ;
		zQueue+=1;
		// Values 51–99 pass, so Pop is chosen 49 times in 100.
		if(Random.Range(0,100) > 50){
			formulaAppearType = "Pop";
			transform.position = new Vector3(Random.Range(-4,6), Random.Range(-3f,5.5f), transform.position.z + zQueue);
		}else{
			formulaAppearType = "Drop";
			dropSpeed = Random.Range(dropMinSpeed, dropMaxSpeed);
			transform.position = new Vector3(Random.Range(-4,6), 7, transform.position.z + zQueue);
		}
		if(zQueue > 50) zQueue = 0;
	}
	
	// Update is called once per frame
	public void Update () {
		if(formulaAppearType == "Pop"){
			if(popEffect == true)
			if(popEffectCount < 15 && popEnlarged == false) {
        		transform.localScale += new Vector3(0.01f, 0.01f, 0.01f);
				popEffectCount +=1;
			}else{
				if(popEffectCount > 0){
				popEnlarged = true;
				transform.localScale -= new Vector3(0.01f, 0.01f, 0.01f);
				popEffectCount -=1;
				if(popEffectCount == 0) popEffect= false;
				}
			}
			// After the lifetime, popEffectCount is reused to shrink 0.1 per frame for 10 frames
			// before destroying.
			if(timePassed > charLifeTime)
			  if(popEffectCount < 10) {
				transform.localScale -= new Vector3(0.1f, 0.1f, 0.1f);
				popEffectCount +=1;
			}else{
				Destroy(gameObject);
			}
			if(lvlMngr.ReturnControlSpeed()!=0)timePassed+=Time.deltaTime;
		}
		if(formulaAppearType == "Drop"){
			transform.Translate(Vector3.down*dropSpeed*lvlMngr.ReturnControlSpeed()*Time.deltaTime);
			int randomNumber = Random.Range(0,100);
			// frameCounter cycles back through 100 every 101 frames, flipping the sideways
			// direction.
			if(frameCounter%100 == 0)
				if(goRight == true) goRight = false; else goRight = true;						
			if(goRight == true)	transform.Translate(Vector3.right*dropSpeed*Time.deltaTime*lvlMngr.ReturnControlSpeed());
				else transform.Translate(Vector3.left*dropSpeed*Time.deltaTime*lvlMngr.ReturnControlSpeed());
			if(transform.position.y <= -5){
				Destroy(gameObject);
				lvlMngr.ReduceCharAmount();
			}
		}
				
		if(frameCounter>100)frameCounter = 0;
		frameCounter +=1;
	}
	
	public void OnMouseDown(){
		lvlMngr.OnClickCharVar(formulaCharVar);
		float xx = gameObject.transform.position.x ;
		float yy = gameObject.transform.position.y ;
		// One unit nearer on z so the effect shows over the character.
		Instantiate(clickEffectGreen, new Vector3(xx,yy,gameObject.transform.position.z-1), gameObject.transform.rotation);	
	}
}
