/*
 * Spawns a clickable bonus piece. It either pops in at a random spot and later shrinks away, or
 * falls from the top while swaying left and right, and it reports clicks to the scene's LevelMngr.
 * Awake finds the LevelMngr before Start asks it for the formula number. Update scales all
 * movement by ReturnControlSpeed, so a speed of 0 freezes drops and the pop lifetime clock.
 */
using UnityEngine;

[System.Serializable]
public class FormulaBonusSP : MonoBehaviour {
	/// <summary>
	/// Static, so all instances share one reference; each Awake looks it up again.
	/// </summary>
	private static LevelMngr lvlMngr;
	
	public GameObject clickEffectBlue;
	
	public string formulaCharVar = "formula_SP";
	public string formulaAppearType;
	
	public int formulaNumber = 0;
	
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
	
	/// <summary>
	/// Shared by every instance of this class. Each Start adds it to z so newer pieces get a larger
	/// z, and it wraps to 0 once it passes 50.
	/// </summary>
	public static int zQueue = 0;
	
	public void Awake() {
		lvlMngr = (LevelMngr)FindObjectOfType (typeof(LevelMngr));
	}
	
	public void Start () {
		formulaNumber = lvlMngr.GetFormulaNumber();
		
		// Integer bounds exclude the maximum, so the lifetime is 3 or 4 seconds.
		charLifeTime = Random.Range(3,5);
		
		zQueue++;
		
		// Values 51 to 99 pass, so about 49% of pieces pop and 51% drop. Integer ranges place a
		// pop at x from -3 to 5 and y from -4 to 3.
		if (Random.Range(0,100) > 50){
			formulaAppearType = "Pop";
			transform.position = new Vector3(Random.Range(-3,6), Random.Range(-4,4), transform.position.z + zQueue);
		}
		else{
			formulaAppearType = "Drop";
			dropSpeed = Random.Range (dropMinSpeed, dropMaxSpeed);
			transform.position = new Vector3(Random.Range(-3,6), 6, transform.position.z + zQueue);
		}
		
		if (zQueue > 50)
			zQueue = 0;
	}
	
	public void Update () {
		if (formulaAppearType == "Pop") {
			if (popEffect)
			{
				// Grows by 0.01 per frame for 15 frames, then shrinks back by the same steps until
				// the count returns to 0, which ends the effect.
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
			// After the lifetime, shrinks by 0.1 per frame for 10 frames and then destroys the
			// object, reusing popEffectCount as the step counter.
			if (timePassed > charLifeTime)
				if (popEffectCount < 10){
					transform.localScale = transform.localScale - new Vector3(0.1f, 0.1f, 0.1f);
					popEffectCount ++;
				}
				else {
					Destroy(gameObject);
				}
			if (lvlMngr.ReturnControlSpeed() != 0)
				timePassed += Time.deltaTime;
		}
		
		if (formulaAppearType == "Drop") {
			transform.Translate(Vector3.down * dropSpeed * lvlMngr.ReturnControlSpeed() * Time.deltaTime);
			int randomGoLeftRight = Random.Range(0,100);
			// Flips the sway direction when the counter is 0 or 100; with the reset below, that
			// recurs roughly every 100 frames.
			if (frameCounter % 100 == 0)
				if (goRight)
					goRight = false;
				else
					goRight = true;
			
			if (goRight)
				transform.Translate(Vector3.right * dropSpeed * Time.deltaTime * lvlMngr.ReturnControlSpeed());
			else
				transform.Translate (Vector3.left * dropSpeed *Time.deltaTime * lvlMngr.ReturnControlSpeed());
			// Below y = -5 the piece is removed and the manager's piece count is lowered.
			if (transform.position.y <= -5){
				Destroy(gameObject);
				lvlMngr.ReduceCharAmount();
			}
		}
		if (frameCounter > 100)
			frameCounter = 0;
		
		frameCounter++;
	}
	
	public void OnMouseDown() {
		lvlMngr.OnClickCharVar(formulaCharVar);
		float x = gameObject.transform.position.x;
        float y = gameObject.transform.position.y;
        Vector3 pos;
        // Places the click effect at the same x and y, one unit lower in z.
        pos = new Vector3(x, y, gameObject.transform.position.z -1);
        Instantiate(clickEffectBlue, pos, gameObject.transform.rotation);
	}

	public void Main () {
	
	}
}
