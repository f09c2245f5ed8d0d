/*
 * Drives one formula character. On Start it picks which character to show, either a rare HP or SP
 * bonus or an entry from the FormulaInfo component chosen by the manager's formula number, and
 * sets the matching texture. It then either pops in at a random spot or drops from the top with a
 * sway, moving at the rate LevelMngr.ReturnControlSpeed gives. Clicking it reports the character,
 * adds a point, spawns a colour-coded effect and removes it. Every removal path also calls
 * ReduceCharAmount, which keeps the manager's count in step.
 */
using UnityEngine;

[System.Serializable]
public class FormulaChar : MonoBehaviour {
	private static LevelMngr lvlMngr;
	
	public GameObject clickEffectBlue;
	public GameObject clickEffectGreen;
	public GameObject clickEffectRed;
	
	public string formulaCharVar;
	public string formulaAppearType;
	public int formulaNumber = 0;
	
	public int popEffectCount = 0;
	public bool popEffect = true;
	public bool popEnlarged = false;
	
	public float charLifeTime = 1;
	public float timePassed = 0;
	public float dropSpeed;
	public float dropMaxSpeed = 4;
	public float dropMinSpeed = 1;
	
	public int frameCounter = 0;
	
    public Texture2D formula_S;
	public Texture2D formula_I;
	public Texture2D formula_N;
	public Texture2D formula_X;
	public Texture2D formula_Sqr;
	public Texture2D formula_Pls;
	public Texture2D formula_C;
	public Texture2D formula_O;
	public Texture2D formula_Eql;
	public Texture2D formula_One;
	public Texture2D formula_Two;
	public Texture2D formula_Mns;
	public Texture2D formula_HP;
	public Texture2D formula_SP;
	
	/// <summary>
	/// Shared across all FormulaChar instances. Each Start adds it to z so later characters sit at
	/// a larger z, and it wraps to 0 after it passes 50.
	/// </summary>
	public static int zQueue = 0;
	public bool goRight = true;
	
	/// <summary>
	/// Spawn bounds. Random.Range with float bounds includes both ends, so pops land with x in
	/// [-3.5, 5.5] and y in [-3, 5.5], and drops start at y 6.5.
	/// </summary>
	public float x_Min = 3.5f * -1;
	public float x_Max = 5.5f;
	public float y_Drop = 6.5f;
	public float y_Min = 3 * -1;
	public float y_Max = 5.5f;
	
	public void Awake() {
		lvlMngr = (LevelMngr)FindObjectOfType (typeof(LevelMngr));
	}
	public void Start () {
		// The formula number is fetched first because DecideFormula uses it to choose which
		// FormulaInfo component to draw from.
		formulaNumber = lvlMngr.GetFormulaNumber();
		DecideFormula(formulaNumber);
		// Integer bounds, so the lifetime is 1 or 2 seconds.
		charLifeTime = Random.Range(1,3);
		
		zQueue++;
		
		// Values 51 to 99 pass, so about 49% of characters pop and 51% drop; z gets 10 plus the
		// queue offset.
		if (Random.Range(0,100) > 50){
			formulaAppearType = "Pop";
			transform.position = new Vector3(Random.Range(x_Min,x_Max), Random.Range(y_Min,y_Max), transform.position.z + 10 + zQueue);
		}
		else{
			formulaAppearType = "Drop";
			dropSpeed = Random.Range (dropMinSpeed, dropMaxSpeed);
			transform.position = new Vector3(Random.Range(x_Min,x_Max), y_Drop, transform.position.z + 10 + zQueue);
		}
		// Values 0 to 49 flip goRight. Update flips it again on its first frame, when frameCounter
		// is 0, so this random choice still decides the starting side.
		int randomGoLeftRight = Random.Range(0,100);
		if (randomGoLeftRight < 50)
			goRight = !goRight;
		
		if (zQueue > 50)
			zQueue = 0;
	}
	
	
	
	public void Update () {
		// timePassed only advances in the Pop branch, so this cutoff removes only pop characters
		// that outlive charLifeTime by 2 seconds; for example, a lifetime of 2 is cut off at 4.
		// Drop characters leave by falling below y = -5.
		if (timePassed < charLifeTime + 2) {
			if (formulaAppearType == "Pop") {
				if (popEffect)
				{
					// Grows 0.01 per frame for 15 frames, then shrinks back the same 15 steps,
					// after which popEffect turns off.
					if (popEffectCount < 15 && !popEnlarged){
						transform.localScale = transform.localScale + new Vector3(0.01f, 0.01f, 0.01f);
						popEffectCount ++;
					}
					else if (popEffectCount > 0)
					{
						popEnlarged = true;
						transform.localScale = transform.localScale - new Vector3(0.01f, 0.01f, 0.01f);
						popEffectCount --;
						if (popEffectCount == 0)
							popEffect = false;
					}
				}
				// After the lifetime, shrinks by 0.1 per frame until the x scale is no longer
				// positive, then destroys the object and lowers the manager's count. From a scale
				// of 1 this takes about ten frames.
				if (timePassed > charLifeTime)
					if (transform.localScale.x > 0){
						transform.localScale = transform.localScale - new Vector3(0.1f, 0.1f, 0.1f);
						popEffectCount ++;
					}
					else {
						Destroy(gameObject);
						lvlMngr.ReduceCharAmount();
					}
				// A control speed of 0 stops the lifetime clock as well as the movement.
				if (lvlMngr.ReturnControlSpeed() != 0)
					timePassed += Time.deltaTime;
			}
			
			if (formulaAppearType == "Drop") {
				transform.Translate(Vector3.down * dropSpeed * lvlMngr.ReturnControlSpeed() * Time.deltaTime);
				// Toggles the sway direction when the counter is 0 or 100; the reset below keeps
				// it cycling, so the swap recurs about every 100 frames.
				if (frameCounter % 100 == 0)
					if (goRight)
						goRight = false;
					else
						goRight = true;
				
				if (goRight)
					transform.Translate(Vector3.right * dropSpeed * Time.deltaTime * lvlMngr.ReturnControlSpeed());
				else
					transform.Translate (Vector3.left * dropSpeed *Time.deltaTime * lvlMngr.ReturnControlSpeed());
				if (transform.position.y <= -5){
					Destroy(gameObject);
					lvlMngr.ReduceCharAmount();
				}
			}
			if (frameCounter > 100)
				frameCounter = 0;
			
			frameCounter++;
		}
		else { 
			lvlMngr.ReduceCharAmount();
			Destroy(gameObject);
		}
	}
	
	/// <summary>
	/// Sets this object's material texture to the field named by charText; any other string leaves
	/// the texture as it is.
	/// </summary>
	public void AssignTexture(string charText){
	switch (charText){
		case "formula_S":
			gameObject.renderer.material.mainTexture = formula_S;
			break;
		case "formula_I":
			gameObject.renderer.material.mainTexture = formula_I;
			break;
		case "formula_N":
			gameObject.renderer.material.mainTexture = formula_N;
			break;
		case "formula_X":
			gameObject.renderer.material.mainTexture = formula_X;
			break;
		case "formula_Sqr":
			gameObject.renderer.material.mainTexture = formula_Sqr;
			break;
		case "formula_Pls":
			gameObject.renderer.material.mainTexture = formula_Pls;
			break;
		case "formula_C":
			gameObject.renderer.material.mainTexture = formula_C;
			break;
		case "formula_O":
			gameObject.renderer.material.mainTexture = formula_O;
			break;
		case "formula_Eql":
			gameObject.renderer.material.mainTexture = formula_Eql;
			break;
		case "formula_One":
			gameObject.renderer.material.mainTexture = formula_One;
			break;
		case "formula_Two":
			gameObject.renderer.material.mainTexture = formula_Two;
			break;
		case "formula_Mns":
			gameObject.renderer.material.mainTexture = formula_Mns;
			break;
		case "formula_HP":
			gameObject.renderer.material.mainTexture = formula_HP;
			break;
		case "formula_SP":
			gameObject.renderer.material.mainTexture = formula_SP;
			break;
		}
	}
	
	/// <summary>
	/// Only draws of 96 to 99 pass, giving a 4% chance of a bonus. The bonus is HP on 51 to 99 and
	/// SP otherwise.
	/// </summary>
	public void DecideFormula(int number){
		if (Random.Range(0,100) > 95) {
			if (Random.Range(0,100) > 50)
				formulaCharVar = "formula_HP";
			else 
				formulaCharVar = "formula_SP";
			AssignTexture(formulaCharVar);
		} else {
			// Numbers 1 to 8 each select a different FormulaInfo component, which must be on this
			// same GameObject; otherwise GetComponent returns null and reading formulaArray
			// throws. Any other number leaves formulaCharVar and the texture unchanged.
			switch (number){
			case 1:
				formulaNumber = number;
				// FormulaInfo1 lists 13 entries, with formula_S, formula_Sqr and formula_X twice
				// each, so each of those comes up with chance 2 in 13.
				FormulaInfo1 f1 = (FormulaInfo1)GetComponent(typeof(FormulaInfo1));
				// Both bounds are ints, so Random.Range excludes the length and the index stays
				// inside formulaArray.
				formulaCharVar = (string)f1.formulaArray[(int)Mathf.Round(Random.Range(0, f1.formulaArray.length))];
				AssignTexture(formulaCharVar);
				break; 
			
			case 2:
				formulaNumber = number;
				FormulaInfo2 f2 = (FormulaInfo2)GetComponent(typeof(FormulaInfo2));
				formulaCharVar = (string)f2.formulaArray[(int)Mathf.Round(Random.Range(0, f2.formulaArray.length))];
				AssignTexture(formulaCharVar);
				break;
			
			case 3:
				formulaNumber = number;
				FormulaInfo3 f3 = (FormulaInfo3)GetComponent(typeof(FormulaInfo3));
				formulaCharVar = (string)f3.formulaArray[(int)Mathf.Round(Random.Range(0, f3.formulaArray.length))];
				AssignTexture(formulaCharVar);
				break;
				
			case 4:
				formulaNumber = number;
				FormulaInfoLv1_1 fI1 = (FormulaInfoLv1_1)GetComponent(typeof(FormulaInfoLv1_1));
				formulaCharVar = (string)fI1.formulaArray[(int)Mathf.Round(Random.Range(0, fI1.formulaArray.length))];
				AssignTexture(formulaCharVar);
				break; 
			
			case 5:
				formulaNumber = number;
				FormulaInfoLv1_2 fI2 = (FormulaInfoLv1_2)GetComponent(typeof(FormulaInfoLv1_2));
				formulaCharVar = (string)fI2.formulaArray[(int)Mathf.Round(Random.Range(0, fI2.formulaArray.length))];
				AssignTexture(formulaCharVar);
				break;
				
			case 6:
				formulaNumber = number;
				FormulaInfoLv2_1 fI3 = (FormulaInfoLv2_1)GetComponent(typeof(FormulaInfoLv2_1));
				formulaCharVar = (string)fI3.formulaArray[(int)Mathf.Round(Random.Range(0, fI3.formulaArray.length))];
				AssignTexture(formulaCharVar);
				break; 
			
			case 7:
				formulaNumber = number;
				FormulaInfoLv2_2 fI4 = (FormulaInfoLv2_2)GetComponent(typeof(FormulaInfoLv2_2));
				formulaCharVar = (string)fI4.formulaArray[(int)Mathf.Round(Random.Range(0, fI4.formulaArray.length))];
				AssignTexture(formulaCharVar);
				break;
			
			case 8:
				formulaNumber = number;
				FormulaInfoLv2_3 fI5 = (FormulaInfoLv2_3)GetComponent(typeof(FormulaInfoLv2_3));
				formulaCharVar = (string)fI5.formulaArray[(int)Mathf.Round(Random.Range(0, fI5.formulaArray.length))];
				AssignTexture(formulaCharVar);
				break;
			
			default: 
				break;
			}
		}
	}
	
	/// <summary>
	/// The character is reported and a point is added before anything else. Destroy takes effect
	/// only at the end of the frame, so the position reads after it still work.
	/// </summary>
	public void OnMouseDown() {
		lvlMngr.OnClickCharVar(formulaCharVar);
		lvlMngr.AddPoint();
		Destroy(gameObject);
		float x = gameObject.transform.position.x;
        float y = gameObject.transform.position.y;
        Vector3 pos;
        pos = new Vector3(x, y, gameObject.transform.position.z -1);
		// The effect colour follows the character: green for HP, blue for SP, red for all others.
		if (formulaCharVar == "formula_HP")
			Instantiate(clickEffectGreen, pos, gameObject.transform.rotation);
		else if (formulaCharVar == "formula_SP")
			Instantiate(clickEffectBlue, pos, gameObject.transform.rotation);
		else 
			Instantiate(clickEffectRed, pos, gameObject.transform.rotation);
		lvlMngr.ReduceCharAmount();
	}

	public void Main () {
	
	}
}
