/*
 * Controls one collectible formula character in the tutorial level. On Start it asks the level
 * manager for a number, picks a symbol texture through tutFormulaInfo on the same object, and
 * randomly chooses to pop up in place or drop from the top. Update animates the chosen mode at a
 * rate scaled by lvlMngr.ReturnControlSpeed and removes the character when its life or fall ends.
 * A click instead reports the symbol and a point to the manager, and each removal path calls
 * lvlMngr.ReduceCharAmount.
 */
using System;
using System.Runtime.CompilerServices;
using Boo.Lang.Runtime;
using UnityEngine;

[System.Serializable]
public class tutFormula : MonoBehaviour
{
	public GameObject clickEffectBlue;

	public GameObject clickEffectGreen;

	public GameObject clickEffectRed;

	public string formulaCharVar;

	public string formulaAppearType;

	public int formulaNumber;

	public int popEffectCount;

	public bool popEffect;

	public bool popEnlarged;

	public float charLifeTime;

	public float timePassed;

	public float dropSpeed;

	public float dropMaxSpeed;

	public float dropMinSpeed;

	public int frameCounter;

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

	public bool goRight;

	public float x_Min;

	public float x_Max;

	public float y_Drop;

	public float y_Min;

	public float y_Max;

	/// <summary>
	/// Shared by all characters and added to each new one's z so characters spawned close together
	/// get distinct depths; it counts up to 51 before wrapping to 0.
	/// </summary>
	public static int zQueue;

	private static tutLvlMngr lvlMngr;

	public tutFormula()
	{
		formulaNumber = 0;
		popEffectCount = 0;
		popEffect = true;
		popEnlarged = false;
		charLifeTime = 1f;
		timePassed = 0f;
		dropMaxSpeed = 3f;
		dropMinSpeed = 1f;
		frameCounter = 0;
		goRight = true;
		x_Min = 1f * -1;
		x_Max = 6f;
		y_Drop = 7f;
		y_Min = 1f * -1;
		y_Max = 6f;
	}

	public virtual void Awake()
	{
		lvlMngr = (tutLvlMngr)FindObjectOfType(typeof(tutLvlMngr));
	}

	public virtual void Start()
	{
		formulaNumber = lvlMngr.GetFormulaNumber();
		DecideFormula(formulaNumber);
		// The integer overload excludes the upper bound, so the life is 1 or 2 seconds of unpaused
		// time.
		charLifeTime = UnityEngine.Random.Range(1, 3);
		zQueue = checked(zQueue + 1);
		// Values 51 to 99 pass, so Pop is chosen 49% of the time and Drop 51%.
		if ((float)UnityEngine.Random.Range(0, 100) > 50f)
		{
			formulaAppearType = "Pop";
			transform.position = new Vector3(UnityEngine.Random.Range(x_Min, x_Max), UnityEngine.Random.Range(y_Min, y_Max), transform.position.z + (float)zQueue);
		}
		else
		{
			formulaAppearType = "Drop";
			dropSpeed = UnityEngine.Random.Range(dropMinSpeed, dropMaxSpeed);
			transform.position = new Vector3(UnityEngine.Random.Range(x_Min, x_Max), y_Drop, transform.position.z + (float)zQueue);
		}
		// The roll is below 50 half the time, which randomises the starting drift direction.
		if (50 > UnityEngine.Random.Range(0, 100))
		{
			goRight = !goRight;
		}
		if (zQueue > 50)
		{
			zQueue = 0;
		}
	}

	public virtual void Update()
	{
		if (formulaAppearType == "Pop")
		{
			if (popEffect)
			{
				// Pop-in grows each axis by 0.01 per frame for 15 frames, then the next branch
				// shrinks it back over 15 frames, leaving popEffectCount at 0.
				if (popEffectCount < 15 && !popEnlarged)
				{
					Vector3 localScale = transform.localScale;
					localScale.x = transform.localScale.x + 0.01f;
					transform.localScale = localScale;
					localScale = transform.localScale;
					localScale.y = transform.localScale.y + 0.01f;
					transform.localScale = localScale;
					localScale = transform.localScale;
					localScale.z = transform.localScale.z + 0.01f;
					transform.localScale = localScale;
					popEffectCount = checked(popEffectCount + 1);
				}
				else if (popEffectCount > 0)
				{
					popEnlarged = true;
					Vector3 localScale = transform.localScale;
					localScale.x = transform.localScale.x - 0.01f;
					transform.localScale = localScale;
					localScale = transform.localScale;
					localScale.y = transform.localScale.y - 0.01f;
					transform.localScale = localScale;
					localScale = transform.localScale;
					localScale.z = transform.localScale.z - 0.01f;
					transform.localScale = localScale;
					popEffectCount = checked(popEffectCount - 1);
					if (popEffectCount == 0)
					{
						popEffect = false;
					}
				}
			}
			// Once the life is over the counter is reused for ten frames of shrinking by 0.1 per
			// axis, then destruction; if this starts while the counter is already 10 or more, the
			// object is removed at once.
			if (timePassed > charLifeTime)
			{
				if (popEffectCount < 10)
				{
					Vector3 localScale = transform.localScale;
					localScale.x = transform.localScale.x - 0.1f;
					transform.localScale = localScale;
					localScale = transform.localScale;
					localScale.y = transform.localScale.y - 0.1f;
					transform.localScale = localScale;
					localScale = transform.localScale;
					localScale.z = transform.localScale.z - 0.1f;
					transform.localScale = localScale;
					popEffectCount = checked(popEffectCount + 1);
				}
				else
				{
					UnityEngine.Object.Destroy(gameObject);
					lvlMngr.ReduceCharAmount();
				}
			}
			// A control speed of 0 freezes the life timer as well as all movement.
			if (lvlMngr.ReturnControlSpeed() != 0)
			{
				timePassed += Time.deltaTime;
			}
		}
		if (formulaAppearType == "Drop")
		{
			transform.Translate(Vector3.down * dropSpeed * (float)lvlMngr.ReturnControlSpeed() * Time.deltaTime);
			int num2 = UnityEngine.Random.Range(0, 100);
			// frameCounter is 0 on the first frame, so the drift direction flips immediately and
			// then about every 100 frames as the counter cycles up to 101.
			if (frameCounter % 100 == 0)
			{
				if (goRight)
				{
					goRight = false;
				}
				else
				{
					goRight = true;
				}
			}
			if (goRight)
			{
				transform.Translate(Vector3.right * dropSpeed * Time.deltaTime * (float)lvlMngr.ReturnControlSpeed());
			}
			else
			{
				transform.Translate(Vector3.left * dropSpeed * Time.deltaTime * (float)lvlMngr.ReturnControlSpeed());
			}
			// A drop is removed once y reaches -5 or below.
			if (!(transform.position.y > -5f))
			{
				UnityEngine.Object.Destroy(gameObject);
				lvlMngr.ReduceCharAmount();
			}
		}
		if (frameCounter > 100)
		{
			frameCounter = 0;
		}
		frameCounter = checked(frameCounter + 1);
	}

	/// <summary>
	/// Maps a symbol name to its texture; an unknown name leaves the material's current texture in
	/// place.
	/// </summary>
	public virtual void AssignTexture(string charText)
	{
		if (charText == "formula_S")
		{
			base.gameObject.renderer.material.mainTexture = formula_S;
		}
		else if (charText == "formula_I")
		{
			base.gameObject.renderer.material.mainTexture = formula_I;
		}
		else if (charText == "formula_N")
		{
			base.gameObject.renderer.material.mainTexture = formula_N;
		}
		else if (charText == "formula_X")
		{
			base.gameObject.renderer.material.mainTexture = formula_X;
		}
		else if (charText == "formula_Sqr")
		{
			base.gameObject.renderer.material.mainTexture = formula_Sqr;
		}
		else if (charText == "formula_Pls")
		{
			base.gameObject.renderer.material.mainTexture = formula_Pls;
		}
		else if (charText == "formula_C")
		{
			base.gameObject.renderer.material.mainTexture = formula_C;
		}
		else if (charText == "formula_O")
		{
			base.gameObject.renderer.material.mainTexture = formula_O;
		}
		else if (charText == "formula_Eql")
		{
			base.gameObject.renderer.material.mainTexture = formula_Eql;
		}
		else if (charText == "formula_One")
		{
			base.gameObject.renderer.material.mainTexture = formula_One;
		}
		else if (charText == "formula_Two")
		{
			base.gameObject.renderer.material.mainTexture = formula_Two;
		}
		else if (charText == "formula_Mns")
		{
			base.gameObject.renderer.material.mainTexture = formula_Mns;
		}
		else if (charText == "formula_HP")
		{
			base.gameObject.renderer.material.mainTexture = formula_HP;
		}
		else if (charText == "formula_SP")
		{
			base.gameObject.renderer.material.mainTexture = formula_SP;
		}
	}

	public virtual void DecideFormula(int number)
	{
		// Values 96 to 99 pass, so 4% of characters become the HP or SP bonus, split 49% HP and
		// 51% SP by the inner roll.
		if ((float)UnityEngine.Random.Range(0, 100) > 95f)
		{
			if ((float)UnityEngine.Random.Range(0, 100) > 50f)
			{
				formulaCharVar = "formula_HP";
			}
			else
			{
				formulaCharVar = "formula_SP";
			}
			AssignTexture(formulaCharVar);
		}
		else
		{
			formulaNumber = number;
			tutFormulaInfo tutFormulaInfo = (tutFormulaInfo)GetComponent(typeof(tutFormulaInfo));
			// Random.Range with integers excludes length, so the index runs 0 to length-1 and
			// Round changes nothing; duplicate entries in formulaArray make that symbol
			// proportionally more likely.
			formulaCharVar = (string)Boo.Lang.Runtime.RuntimeServices.Coerce(tutFormulaInfo.formulaArray[checked((int)Mathf.Round((float)UnityEngine.Random.Range(0, tutFormulaInfo.formulaArray.length)))], typeof(string));
			AssignTexture(formulaCharVar);
		}
	}

	public virtual void OnMouseDown()
	{
		lvlMngr.OnClickCharVar(formulaCharVar);
		lvlMngr.AddPoint();
		// Destroy is deferred until after the current frame, so the transform is still readable
		// below for placing the effect.
		UnityEngine.Object.Destroy(gameObject);
		float x = gameObject.transform.position.x;
		float y = gameObject.transform.position.y;
		// The effect sits one unit toward negative z from the character.
		Vector3 clickEffectPosition = new Vector3(x, y, gameObject.transform.position.z - 1f);
		// HP shows green, SP blue, and every other symbol red.
		if (formulaCharVar == "formula_HP")
		{
			UnityEngine.Object.Instantiate(clickEffectGreen, clickEffectPosition, gameObject.transform.rotation);
		}
		else if (formulaCharVar == "formula_SP")
		{
			UnityEngine.Object.Instantiate(clickEffectBlue, clickEffectPosition, gameObject.transform.rotation);
		}
		else
		{
			UnityEngine.Object.Instantiate(clickEffectRed, clickEffectPosition, gameObject.transform.rotation);
		}
		lvlMngr.ReduceCharAmount();
	}

	public virtual void Main()
	{
	}
}
