using UnityEngine;

/// This class is the instance of all the character prefabs on the game.
/// 
/// All formulas in the game are character prefabs. Everything uses this script, and has
/// the option to changefunctions to each other using some variables specified in inspector
/// 
/// Here is a default list of things you need to set:
/// - "Variables" which is a form of a tag
/// - Appearance Type - 50/50 chance w/Pop instead of drop. Impacts the lifetime of character prefab

[System.Serializable]
public class FormulaBonusHP : MonoBehaviour {
	/// <summary>
	/// Static so every character instance shares the one LevelMngr found in Awake.
	/// </summary>
	static LevelMngr lvlMngr;
	public GameObject clickEffectGreen;
	public string formulaCharVar = "formula_HP";
	public string formulaAppearType;
	public int formulaNumber = 0;
	/// <summary>
	/// Static counter shared by all characters, added to z so each new character gets a different
	/// depth. It wraps to 0 after passing 50.
	/// </summary>
	static public int zQueue = 0;

	public int popEffectCount = 0;
	public bool popEffect = true;
	public bool popEnlarged = false;
	public float charLifeTime = 1;
	public float timePassed = 0;

	public float dropSpeed;
	public float dropMaxSpeed = 5;
	public float dropMinSpeed = 1;

	public int frameCounter = 0;
	public bool goRight = true;
	
	public void Awake() {
		lvlMngr = (LevelMngr) FindObjectOfType(typeof(LevelMngr));
	}

	// Use this for initialization
	public void Start () {
		formulaNumber = lvlMngr.GetFormulaNumber();
		// The integer overload of Random.Range excludes the max, so lifetime is 3 or 4 seconds.
		charLifeTime = Random.Range(3,5);
		zQueue++;

		// Values 51 to 99 choose Pop, a little under half of all spawns.
		if (Random.Range(0, 100) > 50) {
			formulaAppearType = "Pop";
			// Integer Random.Range gives x from -3 to 5; the y call has its bounds reversed.
			transform.position = new Vector3 (Random.Range(-3, 6), Random.Range(4, -4), transform.position.z + zQueue);
		}else {
			formulaAppearType = "Drop";
			dropSpeed = Random.Range(dropMinSpeed, dropMaxSpeed);
			transform.position = new Vector3 (Random.Range(-3, 6), 6, transform.position.z + zQueue);
		}
		if (zQueue > 50) zQueue = 0;
	}

	// Update is called once per frame
	public void Update () {
		if (formulaAppearType == "Pop") {
			if (popEffect) {
				// The pop grows 15 steps of 0.01 and then shrinks back the same 15 steps, after
				// which popEffect stays false.
				if (popEffectCount < 15 && !popEnlarged) {
					transform.localScale = new Vector3(transform.localScale.x + 0.01f, transform.localScale.y + 0.01f, transform.localScale.z + 0.01f);
					popEffectCount++;
				}else if (popEffectCount > 0){
					popEnlarged = true;
					transform.localScale = new Vector3(transform.localScale.x - 0.01f, transform.localScale.y - 0.01f, transform.localScale.z - 0.01f);
					popEffectCount--;
					if (popEffectCount == 0) {popEffect = false;}
				}
			}
			// Once lifetime passes, popEffectCount is reused to count ten shrink steps of 0.1
			// before destruction.
			if (timePassed > charLifeTime){
				if (popEffectCount < 10) {
					transform.localScale = new Vector3(transform.localScale.x - 0.1f, transform.localScale.y - 0.1f, transform.localScale.z - 0.1f);
					popEffectCount++;
				}else {
					Destroy(gameObject);
				}
			}
			// Lifetime only advances while the game's control speed is non-zero.
			if(lvlMngr.ReturnControlSpeed() != 0){
				timePassed += Time.deltaTime;
			}
		}
		if (formulaAppearType == "Drop") {

			transform.Translate(Vector3.down * dropSpeed * lvlMngr.ReturnControlSpeed() * Time.deltaTime);

			// Frame 0 and frame 100 both flip direction, because frameCounter resets after passing
			// 100, so sideways drift reverses roughly every 100 frames.
			if (frameCounter % 100 == 0) {
				if (goRight) {
					goRight = false;
				} else {
					goRight = true;
				}
			}
			if (goRight) {
				transform.Translate(Vector3.right * dropSpeed * Time.deltaTime * lvlMngr.ReturnControlSpeed());
			}else {
				transform.Translate(Vector3.left * dropSpeed * Time.deltaTime * lvlMngr.ReturnControlSpeed());
			}

			// Only dropped characters that leave the bottom call ReduceCharAmount; expired pop
			// characters do not.
			if (transform.position.y <= -5) {
				Destroy (this.gameObject);
				lvlMngr.ReduceCharAmount();
			}
		}
		if (frameCounter > 100) frameCounter = 0;
		frameCounter++;
	}

	public void OnMouseDown() {
		// Reports this character's tag to the level manager, then spawns the click effect one unit
		// nearer the camera in z.
		lvlMngr.OnClickCharVar(formulaCharVar);
		float xVal = this.gameObject.transform.position.x;
		float yVal = this.gameObject.transform.position.y;
		Vector3 tempEffectVector = new Vector3(xVal, yVal, this.gameObject.transform.position.z - 1);
		Instantiate (clickEffectGreen, tempEffectVector, this.gameObject.transform.rotation);

	}

}
