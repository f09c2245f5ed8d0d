/*
 * Runs one formula stage frame by frame. Until formulaRequired formulas are cleared, it picks a
 * random uncleared formula number, spawns formula characters every ten frames up to a cap, and
 * mirrors that formula's completed array for the GUI. Clicked characters arrive through
 * OnClickCharVar, which forwards them to the matching FormulaInfo component on formulaManager,
 * updates the combo from changes in its total, and clears the formula when that total hits 0. The
 * bonus coroutines raise an event flag for ten seconds, which Update shows as a pop-in sign, and
 * at the end points and max combo go to pointAddUp before scene 4 loads.
 */
using System;
using Boo.Lang;
using Boo.Lang.Runtime;
using System.Collections;
using System.Collections.Generic;
using System.Runtime;
using UnityScript.Lang;
using UnityEngine;

[Serializable]
public class LevelMngr1 : MonoBehaviour
{
	public int formulaNumber;
	/// <summary>
	/// Numbers of cleared formulas, one slot per formula. 0 marks an empty slot, which never
	/// clashes because picks run from 1.
	/// </summary>
	private int[] clearedFormulaNum;
	private int totalFormula = 3;
	public int charAmount;
	public int countFrame;
	/// <summary>
	/// charAmountLimit caps how many formula characters are live at once, and ActiveWaterfall
	/// raises it to 25 for ten seconds.
	/// </summary>
	public int charAmountLimit = 10, formulaRequired = 3;
	/// <summary>
	/// preTotal holds the current formula's total as last seen, so CheckCombo can tell whether a
	/// click changed it.
	/// </summary>
	public int formulaCompleted = 0, preTotal = 0;
	public int timeLimit = 300;
	public int combo = 0, bonusCombo = 0;
	public int points = 0, bonusBar = 0;
	public int maxBonus = 1000;
	public bool instantiateSwitch = true;
	/// <summary>
	/// 1 lets characters spawn and 0 stops spawning; the space key toggles it.
	/// </summary>
	public int controlSpeed = 1;
	public bool pointBonusEvent = false, waterfallEvent = false, pneumaRecoveryEvent = false, passionEvent = false;
	public int odds;
	public int pointBonus = 1;
	public int maxCombo = 0;
	public UnityScript.Lang.Array completedFormulaArray = new UnityScript.Lang.Array();
	public int popEffectCount = 0;
	public bool popEffect = true, popEnlarged = false;
	public FormulaChar formulaChar;
	public FormulaBonusSP formulaSPBonus;
	public FormulaBonusHP formulaHPBonus;
	public GameObject pointBonusPlan;
	private GameObject formulaLink, teacherLink, pointAddUpLink;
	public Texture2D pointBonusTexture, waterfallTexture, pneumaRecoveryTexture, passionTexture;

	public void Awake()
    {
		formulaLink = GameObject.Find("formulaManager");
		teacherLink = GameObject.Find("teacher");
		pointAddUpLink = GameObject.Find("pointAddUp");
		clearedFormulaNum = new int[totalFormula];

		for(int innerLoop = 0; innerLoop < UnityScript.Lang.Extensions.get_length(clearedFormulaNum); innerLoop++)
		{
			clearedFormulaNum[innerLoop] = 0;
		}
    }
	
	public void Update()
	{
		// Once enough formulas are cleared, the running combo is banked into maxCombo, which goes
		// with the points to the pointAddUp object before scene 4 loads.
		if (formulaCompleted >= formulaRequired)
		{
			if (combo > maxCombo)
				maxCombo = combo;
			pointAddUpLink.GetComponent(typeof(PointAddUp)).SendMessage("sendCombo", maxCombo);
			pointAddUpLink.GetComponent(typeof(PointAddUp)).SendMessage("sendPoints", points);
			UnityEngine.Application.LoadLevel(4);
		}
		else 
		{	
			// countFrame is reset to 0 once past 100, so the spawn check below fires at 10, 20, up
			// to 100.
			countFrame = 1 + countFrame;
			if (Input.GetKeyDown("space"))
			{
				if (controlSpeed == 1)
					controlSpeed = 0;
				else 
					controlSpeed = 1;
			} 
	           
	        // formulaNumber 0 means no formula is active, either at start or right after
	        // OnClickCharVar clears one.
	        if (formulaNumber == 0) 
	        {
				odds = UnityEngine.Random.Range(1, totalFormula + 1);
				// Redraws until a number from 1 to totalFormula is not yet cleared; this ends only
				// while at least one such number is left.
				while (checkClearedFormulaNum(odds)) 
				{
					odds = UnityEngine.Random.Range(1, totalFormula + 1);
				}
				formulaNumber = odds;
				// Nothing of the new formula is filled yet, so its total is one a slot.
				SetUpGUIFormula(formulaNumber);
				preTotal = completedFormulaArray.length;
	            Debug.Log("formula decided!");   
	        }
	        
	        if (charAmount < charAmountLimit) 
	        {
				if (countFrame % 10 == 0)
				{
					// Spawning also needs instantiateSwitch and an unpaused controlSpeed. Each
					// spawn counts toward charAmount, which ReduceCharAmount lowers.
					if (instantiateSwitch && controlSpeed == 1)
					{
						Instantiate(formulaChar);
						charAmount = 1 + charAmount;
					}
				}
			}
			
			// While any bonus event runs, the sign grows by 0.05 per axis for ten frames. It then
			// shrinks by the same steps back to its start size and stays there until a coroutine
			// resets popEnlarged.
			if (pointBonusEvent == true || waterfallEvent == true || pneumaRecoveryEvent == true || passionEvent == true)
			{
				pointBonusPlan.renderer.enabled = true;
				if (popEffectCount < 10 && popEnlarged == false)
				{
					Vector3 enlargedScale = pointBonusPlan.transform.localScale;
					enlargedScale.x += 0.05f;
					enlargedScale.y += 0.05f;
					enlargedScale.z += 0.05f;
					pointBonusPlan.transform.localScale = enlargedScale;
					popEffectCount = 1 + popEffectCount;
					
				} 
				else if (popEffectCount > 0)
				{
					popEnlarged = true;
					
					Vector3 shrunkScale = pointBonusPlan.transform.localScale;
					shrunkScale.x -= 0.05f;
					shrunkScale.y -= 0.05f;
					shrunkScale.z -= 0.05f;
					pointBonusPlan.transform.localScale = shrunkScale;
					popEffectCount = popEffectCount - 1;
					
					if (popEffectCount == 0)
						popEffect = false;
				}
			} 
			else
				pointBonusPlan.renderer.enabled = false;
			
			if (countFrame > 100)
				countFrame = 0;
			
			// Refreshes completedFormulaArray from the active formula every frame. With
			// formulaNumber 0 the array is left as cleared.
			SetUpGUIFormula(formulaNumber);
		}
	}

	public int GetFormulaNumber()
	{
		return formulaNumber;
	}
	
	public void ReduceCharAmount ()
	{
		charAmount = charAmount - 1;
	}
	
	public bool checkClearedFormulaNum (int fmlrNum) //will check if formulas are repeated in the random number generator above
	{
		bool used = false;
		
		// Keeps scanning after a match, but used only flips once, so the result is just whether
		// fmlrNum is anywhere in the array.
		for(int innerLoop = 0; innerLoop < totalFormula; innerLoop++)
		{
			if (clearedFormulaNum[innerLoop] == fmlrNum && used == false)
			{
				used = true;
			} 
		}
		
		return used;
	}
	
	/// <summary>
	/// A click extends both combos when the formula's total differs from preTotal, which then takes
	/// the new total. Otherwise the combo is banked into maxCombo if higher and both counters
	/// reset. The branches differ only in the FormulaInfo component they read.
	/// </summary>
	public void CheckCombo (int formulaNumber)
	{
		if(formulaNumber == 1)
		{
			if (!RuntimeServices.EqualityOperator(preTotal, RuntimeServices.GetProperty(((FormulaInfo1) formulaLink.GetComponent(typeof(FormulaInfo1))), "total")))
			{
				preTotal = RuntimeServices.UnboxInt32(RuntimeServices.GetProperty(((FormulaInfo1) formulaLink.GetComponent(typeof(FormulaInfo1))), "total"));
				combo = 1 + combo;
				bonusCombo = 1 + bonusCombo;
			} 
			else
			{
				if (combo > maxCombo)
					maxCombo = combo;
				combo = 0;
				bonusCombo = 0;
			}
		}
		else if(formulaNumber == 2)
		{
			if (!RuntimeServices.EqualityOperator(preTotal, RuntimeServices.GetProperty(((FormulaInfo2) formulaLink.GetComponent(typeof(FormulaInfo2))), "total")))
			{
				preTotal = RuntimeServices.UnboxInt32(RuntimeServices.GetProperty(((FormulaInfo2) formulaLink.GetComponent(typeof(FormulaInfo2))), "total"));
				combo = 1 + combo;
				bonusCombo = 1 + bonusCombo;
			} 
			else
			{
				if (combo > maxCombo)
					maxCombo = combo;
				combo = 0;
				bonusCombo = 0;
			}
		}
		else if(formulaNumber == 3)
		{
			if (!RuntimeServices.EqualityOperator(preTotal, RuntimeServices.GetProperty(((FormulaInfo3) formulaLink.GetComponent(typeof(FormulaInfo3))), "total")))
			{
				preTotal = RuntimeServices.UnboxInt32(RuntimeServices.GetProperty(((FormulaInfo3) formulaLink.GetComponent(typeof(FormulaInfo3))), "total"));
				combo = 1 + combo;
				bonusCombo = 1 + bonusCombo;
			} 
			else
			{
				if (combo > maxCombo)
					maxCombo = combo;
				combo = 0;
				bonusCombo = 0;
			}
		}
	}
	
	/// <summary>
	/// Bonus characters first trigger the teacher's SP or dignity gain, then every character goes
	/// to the active formula's comparison. Bonus characters skip the combo check, so they neither
	/// extend nor break a combo.
	/// </summary>
	public void OnClickCharVar (string charVar)
	{
		if (charVar == "formula_HP" || charVar == "formula_SP")
		{
			if(charVar == "formula_SP")
			{
				teacherLink.GetComponent(typeof(teacher)).SendMessage("AddSP");
			}
			else if(charVar == "formula_HP")
			{
				teacherLink.GetComponent(typeof(teacher)).SendMessage("AddDignity");
			}
		}
		
		if(formulaNumber == 1)
		{
			formulaLink.GetComponent(typeof(FormulaInfo1)).SendMessage("FormulaComparison1", charVar);
			
			if (charVar != "formula_HP" && charVar != "formula_SP")
				CheckCombo(formulaNumber);
			
			// A total of 0 clears the formula. Its number is stored at index formulaCompleted - 1,
			// taken before the count rises, and formulaNumber 0 makes the next Update pick a new
			// one.
			if (RuntimeServices.EqualityOperator(RuntimeServices.GetProperty(((FormulaInfo1) formulaLink.GetComponent(typeof(FormulaInfo1))), "total"), 0))
			{
				clearedFormulaNum[RuntimeServices.NormalizeArrayIndex(clearedFormulaNum, formulaCompleted - 1)] = formulaNumber;
				completedFormulaArray.Clear();
				formulaCompleted = 1 + formulaCompleted;
				formulaNumber = 0;
			}
		}
		else if(formulaNumber == 2)
		{
			formulaLink.GetComponent(typeof(FormulaInfo2)).SendMessage("FormulaComparison2", charVar);

			if (charVar != "formula_HP" && charVar != "formula_SP")
				CheckCombo(formulaNumber);
			
			if (RuntimeServices.EqualityOperator(RuntimeServices.GetProperty(((FormulaInfo2) formulaLink.GetComponent(typeof(FormulaInfo2))), "total"), 0))
			{
				clearedFormulaNum[RuntimeServices.NormalizeArrayIndex(clearedFormulaNum, formulaCompleted - 1)] = formulaNumber;
				completedFormulaArray.Clear();
				formulaCompleted = 1 + formulaCompleted;
				formulaNumber = 0;
			}
		}
		else if(formulaNumber == 3)
		{
			formulaLink.GetComponent(typeof(FormulaInfo3)).SendMessage("FormulaComparison3", charVar);

			if (charVar != "formula_HP" && charVar != "formula_SP")
				CheckCombo(formulaNumber);
			
			if (RuntimeServices.EqualityOperator(RuntimeServices.GetProperty(((FormulaInfo3) formulaLink.GetComponent(typeof(FormulaInfo3))), "total"), 0))
			{
				clearedFormulaNum[RuntimeServices.NormalizeArrayIndex(clearedFormulaNum, formulaCompleted - 1)] = formulaNumber;
				completedFormulaArray.Clear();
				formulaCompleted = 1 + formulaCompleted;
				formulaNumber = 0;
			}
		}
	}
	
	public void SetUpGUIFormula (int formulaNum)
	{
		if (formulaNum == 1)
		{
			completedFormulaArray = ((UnityScript.Lang.Array) RuntimeServices.Coerce(RuntimeServices.GetProperty(((FormulaInfo1) formulaLink.GetComponent(typeof(FormulaInfo1))), "formulaArrayCompleted"), typeof(UnityScript.Lang.Array)));
		}
		else if (formulaNum == 2)
		{
			completedFormulaArray = ((UnityScript.Lang.Array) RuntimeServices.Coerce(RuntimeServices.GetProperty(((FormulaInfo2) formulaLink.GetComponent(typeof(FormulaInfo2))), "formulaArrayCompleted"), typeof(UnityScript.Lang.Array)));
		}
		else if (formulaNum == 3)
		{
			completedFormulaArray = ((UnityScript.Lang.Array) RuntimeServices.Coerce(RuntimeServices.GetProperty(((FormulaInfo3) formulaLink.GetComponent(typeof(FormulaInfo3))), "formulaArrayCompleted"), typeof(UnityScript.Lang.Array)));
		}
	}

	public UnityScript.Lang.Array GetFormulaArray()
	{
		return completedFormulaArray;
	}
	
	
	public int ReturnControlSpeed ()
	{
		return controlSpeed;
	}
	
	public int ReturnFrameCount ()
	{
		return countFrame;
	}

	/// <summary>
	/// Each bonus coroutine sets its flag and sign texture, restarts the pop animation, applies its
	/// effect, waits ten seconds and then undoes it. Here points are doubled while it runs.
	/// </summary>
	public IEnumerator ActivatePointBonus()
	{
		popEffect = true;
		popEnlarged = false;
		pointBonusEvent = true;
		pointBonusPlan.renderer.material.mainTexture = pointBonusTexture;
		pointBonus = 2;
		yield return new WaitForSeconds(10);
		pointBonusEvent = false;
		pointBonus = 1;
		yield return null;
	}

	public IEnumerator ActiveWaterfall()
	{
		popEffect = true;
		popEnlarged = false;
		waterfallEvent = true;
		pointBonusPlan.renderer.material.mainTexture = waterfallTexture;
		charAmountLimit = 25;
		yield return new WaitForSeconds(10);
		charAmountLimit = 10;
		waterfallEvent = false;
		yield return null;
	}

	public IEnumerator ActivatePneumaRecovery()
	{
		popEffect = true;
		popEnlarged = false;
		pneumaRecoveryEvent = true;
		pointBonusPlan.renderer.material.mainTexture = pneumaRecoveryTexture;
		// Spawns one SP bonus character; only the event flag is undone after ten seconds.
		Instantiate(formulaSPBonus);
		yield return new WaitForSeconds(10);
		pneumaRecoveryEvent = false;
		yield return null;
	}

	public IEnumerator ActivatePassion()
	{
		popEffect = true;
		popEnlarged = false;
		passionEvent = true;
		pointBonusPlan.renderer.material.mainTexture = passionTexture;
		Instantiate(formulaHPBonus);
		yield return new WaitForSeconds(10);
		passionEvent = false;
		yield return null;
	}

	public void AddPoint()
	{
		// With combo c and multiplier b, a click earns 100 * c * b, so combo 3 under a point bonus
		// adds 600. The bonus bar gains 10 * (bonusCombo - 1), so 20 for bonusCombo 3 and nothing
		// for 1.
		if (combo != 0)
		{
			points = 100 * combo * pointBonus + points;
			bonusBar = 10 * (bonusCombo - 1) + bonusBar;
		} 
		else
			points = 100 * pointBonus + points;
	}

	public void Main()
	{
	}
}
