/*
 * Runs one formula-solving level. Awake reads the chosen stage from the Status(Clone) object and
 * fixes how many formulas must be cleared and which formula numbers may be drawn. Each Update
 * frame either ends the level, once enough formulas are cleared, by sending combo, points and the
 * teacher's stats to PointAddUp and marking the stage done, or keeps play going: it draws an
 * uncleared formula when none is active, spawns characters, animates the bonus banner and
 * refreshes completedFormulaArray. OnClickCharVar forwards clicks to the active formula's
 * component, updates the combo and retires the formula when its total reaches 0. The four
 * coroutines each run a ten-second bonus whose flag drives the banner.
 */
using System;
using Boo.Lang.Runtime;
using UnityScript.Lang;
using Array = UnityScript.Lang.Array;

[Serializable]
public class LevelMngr : UnityEngine.MonoBehaviour
{
	/// <summary>
	/// Number of the active formula: 0 means none is active and the next Update draws one; 1 to 8
	/// select which FormulaInfo component on formulaManager is used.
	/// </summary>
	public int formulaNumber = 0;

	/// <summary>
	/// Formula numbers already cleared this level, one per slot, so the draw in Update can skip
	/// them; every slot starts at 0.
	/// </summary>
	private int[] clearedFormulaNum;

	private int totalFormula = 8;

	/// <summary>
	/// Count of spawned character objects still alive; Update adds one per spawn and
	/// ReduceCharAmount takes one away, and spawning stops while it is at charAmountLimit.
	/// </summary>
	public int charAmount = 0;

	public Array completedFormulaArray = new Array();

	public bool pointBonusEvent = false;

	public bool waterfallEvent = false;

	public bool pneumaRecoveryEvent = false;

	public bool passionEvent = false;

	public bool bonusEvent = false;

	public FormulaChar formulaChar;

	public FormulaBonusSP formulaSPBonus;

	public FormulaBonusHP formulaHPBonus;

	public equationClear equationClearObj;

	public UnityEngine.GameObject pointBonusPlan;

	private UnityEngine.GameObject formulaLink;

	private UnityEngine.GameObject teacherLink;

	private UnityEngine.GameObject pointAddUpLink;

	public UnityEngine.Texture2D pointBonusTexture;

	public UnityEngine.Texture2D waterfallTexture;

	public UnityEngine.Texture2D pneumaRecoveryTexture;

	public UnityEngine.Texture2D passionTexture;

	public UnityEngine.GameObject gameStatus;

	public UnityEngine.AudioClip formulaCompletedSound;

	/// <summary>
	/// Frame counter for spawn timing; Update counts it up and wraps it back to 0 once it passes
	/// 100.
	/// </summary>
	public int countFrame = 0;

	public int charAmountLimit = 10;

	public int formulaRequired = 3;

	public int formulaCompleted = 0;

	/// <summary>
	/// Last formula total that CheckCombo saw; a click that leaves the total unchanged breaks the
	/// combo.
	/// </summary>
	public int preTotal = 0;

	public int timeLimit = 300;

	public int combo = 0;

	public int bonusCombo = 0;

	public int points = 0;

	public int bonusBar = 0;

	public int maxBonus = 1000;

	public bool instantiateSwitch = true;

	/// <summary>
	/// 1 while spawning runs, 0 while the space key has paused it.
	/// </summary>
	public int controlSpeed = 1;

	/// <summary>
	/// Candidate formula number from the latest random draw.
	/// </summary>
	public int odds;

	public int pointBonus = 1;

	public int maxCombo = 0;

	public int popEffectCount = 0;

	public bool popEffect = true;

	public bool popEnlarged = false;

	private int currStage;

	/// <summary>
	/// Lowest formula number the current stage may draw; with formulaRequired it gives the draw
	/// range.
	/// </summary>
	private int startFormulaNum;

	public void Awake()
	{
		formulaLink = UnityEngine.GameObject.Find("formulaManager");
		teacherLink = UnityEngine.GameObject.Find("teacher");
		pointAddUpLink = UnityEngine.GameObject.Find("pointAddUp");
		gameStatus = UnityEngine.GameObject.Find("Status(Clone)");
		// The stage number decides both formulaRequired and startFormulaNum below; a stage outside
		// 1 to 5 keeps formulaRequired at 3 and startFormulaNum at 0.
		currStage = ((StatusScript)gameStatus.GetComponent(typeof(StatusScript))).stageChosen;
		if (currStage == 1)
		{
			// Stage 1 draws from Random.Range(4, 6), so only formulas 4 and 5, and needs both.
			formulaRequired = 2;
			startFormulaNum = 4;
		}
		else if (currStage == 2)
		{
			formulaRequired = 3;
			// Stage 2 draws from Random.Range(6, 9), so formulas 6, 7 and 8.
			startFormulaNum = 6;
		}
		else if (currStage == 3)
		{
			formulaRequired = 3;
			// Stages 3 to 5 all draw from formulas 1, 2 and 3.
			startFormulaNum = 1;
		}
		else if (currStage == 4)
		{
			formulaRequired = 3;
			startFormulaNum = 1;
		}
		else if (currStage == 5)
		{
			formulaRequired = 3;
			startFormulaNum = 1;
		}
		// Zero-filled so that no slot matches a real formula number until one is cleared.
		clearedFormulaNum = new int[totalFormula];
		for (int i = 0; i < clearedFormulaNum.Length; i = checked(i + 1))
		{
			clearedFormulaNum[RuntimeServices.NormalizeArrayIndex(clearedFormulaNum, i)] = 0;
		}
	}

	public void Update()
	{
		checked
		{
			// Level end: the totals are handed to PointAddUp before LoadLevel switches scenes, so
			// the results scene can read them.
			if (formulaCompleted >= formulaRequired)
			{
				teacher teacherScript = (teacher)teacherLink.GetComponent(typeof(teacher));
				pointAddUpLink.GetComponent(typeof(PointAddUp)).SendMessage("sendCombo", maxCombo);
				pointAddUpLink.GetComponent(typeof(PointAddUp)).SendMessage("sendPoints", points);
				pointAddUpLink.GetComponent(typeof(PointAddUp)).SendMessage("sendDig", teacherScript.hitPoints);
				pointAddUpLink.GetComponent(typeof(PointAddUp)).SendMessage("sendTime", teacherScript.gameTime);
				pointAddUpLink.GetComponent(typeof(PointAddUp)).SendMessage("sendMaxDig", teacherScript.maximumHitPoints);
				StatusScript status = (StatusScript)gameStatus.GetComponent(typeof(StatusScript));
				// Only the flag for the current stage is set; other stages' flags on the status
				// object are left as they are.
				if (currStage == 1)
				{
					status.stage1Completed = true;
				}
				else if (currStage == 2)
				{
					status.stage2Completed = true;
				}
				else if (currStage == 3)
				{
					status.stage3Completed = true;
				}
				else if (currStage == 4)
				{
					status.stage4Completed = true;
				}
				else if (currStage == 5)
				{
					status.stage5Completed = true;
				}
				UnityEngine.Application.LoadLevel(4);
			}
			else
			{
				countFrame = countFrame + 1;
				// The pause toggle only responds while time runs at normal speed.
				if (1f == UnityEngine.Time.timeScale && UnityEngine.Input.GetKeyDown("space"))
				{
					if (controlSpeed == 1)
					{
						controlSpeed = 0;
					}
					else
					{
						controlSpeed = 1;
					}
				}
				if (formulaNumber == 0)
				{
					// Random.Range with ints excludes the upper bound, so the draw covers exactly
					// formulaRequired numbers. For stages 1 to 5, a range that has as many numbers
					// as are required means that an uncleared number stays available until the
					// level ends, so the retry loop finishes.
					odds = UnityEngine.Random.Range(startFormulaNum, formulaRequired + startFormulaNum);
					while (this.checkClearedFormulaNum(odds))
					{
						odds = UnityEngine.Random.Range(startFormulaNum, formulaRequired + startFormulaNum);
					}
					formulaNumber = odds;
					// Nothing of the new formula is filled yet, so its total is one a slot; a first
					// click that fills nothing leaves it there and breaks the combo.
					this.SetUpGUIFormula(formulaNumber);
					// Set after SetUpGUIFormula so that preTotal comes from the new formula's
					// array and not from the one just cleared.
					preTotal = completedFormulaArray.length;
					UnityEngine.Debug.Log("formula decided!");
					UnityEngine.Debug.Log(formulaNumber + "/" + currStage);
				}
				// countFrame reaches the values 1 to 101 before it wraps, so this spawns at most
				// at 10, 20, … 100: ten characters per cycle.
				if (charAmount < charAmountLimit && countFrame % 10 == 0 && instantiateSwitch && controlSpeed == 1)
				{
					UnityEngine.Object.Instantiate(formulaChar);
					charAmount = charAmount + 1;
				}
				if (pointBonusEvent || waterfallEvent || pneumaRecoveryEvent || passionEvent)
				{
					bonusEvent = true;
					pointBonusPlan.renderer.enabled = true;
					// Banner pop: for 10 frames each axis grows by 0.05, 0.5 in total. popEnlarged
					// then stops regrowth while 10 more frames shrink it back. Once popEffectCount
					// is 0 again, both branches are skipped and the size stays put until a
					// coroutine clears popEnlarged.
					if (popEffectCount < 10 && !popEnlarged)
					{
						UnityEngine.Vector3 localScale = pointBonusPlan.transform.localScale;
						localScale.x += 0.05f;
						pointBonusPlan.transform.localScale = localScale;
						UnityEngine.Vector3 localScale2 = pointBonusPlan.transform.localScale;
						localScale2.y += 0.05f;
						pointBonusPlan.transform.localScale = localScale2;
						UnityEngine.Vector3 localScale3 = pointBonusPlan.transform.localScale;
						localScale3.z += 0.05f;
						pointBonusPlan.transform.localScale = localScale3;
						popEffectCount = popEffectCount + 1;
					}
					else if (popEffectCount > 0)
					{
						popEnlarged = true;
						UnityEngine.Vector3 localScale = pointBonusPlan.transform.localScale;
						localScale.x -= 0.05f;
						pointBonusPlan.transform.localScale = localScale;
						UnityEngine.Vector3 localScale2 = pointBonusPlan.transform.localScale;
						localScale2.y -= 0.05f;
						pointBonusPlan.transform.localScale = localScale2;
						UnityEngine.Vector3 localScale3 = pointBonusPlan.transform.localScale;
						localScale3.z -= 0.05f;
						pointBonusPlan.transform.localScale = localScale3;
						popEffectCount = popEffectCount - 1;
						if (popEffectCount == 0)
						{
							popEffect = false;
						}
					}
				}
				else
				{
					bonusEvent = false;
					pointBonusPlan.renderer.enabled = false;
				}
				// Keeps countFrame small; the wrap happens after the spawn check, so the check
				// never sees 0.
				if (countFrame > 100)
				{
					countFrame = 0;
				}
				// Called every frame so completedFormulaArray follows the formula component's
				// array as clicks fill it.
				this.SetUpGUIFormula(formulaNumber);
			}
		}
	}

	public int GetFormulaNumber()
	{
		return this.formulaNumber;
	}

	public void ReduceCharAmount()
	{
		charAmount = checked(charAmount - 1);
	}

	/// <summary>
	/// True if fmlrNum sits in any slot of clearedFormulaNum. Because unused slots hold 0, a query
	/// for 0 is always true.
	/// </summary>
	public bool checkClearedFormulaNum(int fmlrNum)
	{
		bool result = false;
		checked
		{
			for (int i = 0; i < totalFormula; i++)
			{
				if (clearedFormulaNum[RuntimeServices.NormalizeArrayIndex(clearedFormulaNum, i)] == fmlrNum && !result)
				{
					result = true;
				}
			}
			return result;
		}
	}

	/// <summary>
	/// Reads the active formula's total and compares it with preTotal: a change counts as progress
	/// and raises combo and bonusCombo, and no change resets both. maxCombo is updated on either
	/// path, so a streak is kept before its reset. For example, with totals 5, 4, 4, combo goes 1
	/// then 0 and maxCombo keeps 1. An unknown formula number returns without touching the combo.
	/// </summary>
	public void CheckCombo(int formulaNumber)
	{
		object total;
		switch (formulaNumber)
		{
		case 1:
			total = ((FormulaInfo1)formulaLink.GetComponent(typeof(FormulaInfo1))).total;
			break;
		case 2:
			total = ((FormulaInfo2)formulaLink.GetComponent(typeof(FormulaInfo2))).total;
			break;
		case 3:
			total = ((FormulaInfo3)formulaLink.GetComponent(typeof(FormulaInfo3))).total;
			break;
		case 4:
			total = ((FormulaInfoLv1_1)formulaLink.GetComponent(typeof(FormulaInfoLv1_1))).total;
			break;
		case 5:
			total = ((FormulaInfoLv1_2)formulaLink.GetComponent(typeof(FormulaInfoLv1_2))).total;
			break;
		case 6:
			total = ((FormulaInfoLv2_1)formulaLink.GetComponent(typeof(FormulaInfoLv2_1))).total;
			break;
		case 7:
			total = ((FormulaInfoLv2_2)formulaLink.GetComponent(typeof(FormulaInfoLv2_2))).total;
			break;
		case 8:
			total = ((FormulaInfoLv2_3)formulaLink.GetComponent(typeof(FormulaInfoLv2_3))).total;
			break;
		default:
			return;
		}
		checked
		{
			// total is a boxed value from the component, so the runtime equality operator compares
			// the numbers, not the references.
			if (!RuntimeServices.EqualityOperator(preTotal, total))
			{
				preTotal = RuntimeServices.UnboxInt32(total);
				combo++;
				bonusCombo++;
				if (combo >= maxCombo)
				{
					maxCombo = combo;
				}
			}
			else
			{
				if (combo >= maxCombo)
				{
					maxCombo = combo;
				}
				combo = 0;
				bonusCombo = 0;
			}
		}
	}

	/// <summary>
	/// A click first applies its HP or SP effect to the teacher, then goes to the active formula's
	/// component for comparison. With formulaNumber 0, no case matches and the click only has its
	/// teacher effect.
	/// </summary>
	public void OnClickCharVar(string charVar)
	{
		checked
		{
			if (charVar == "formula_HP" || charVar == "formula_SP")
			{
				if (charVar == "formula_SP")
				{
					teacherLink.GetComponent(typeof(teacher)).SendMessage("AddSP");
				}
				else if (charVar == "formula_HP")
				{
					teacherLink.GetComponent(typeof(teacher)).SendMessage("AddDignity");
				}
			}
			switch (formulaNumber)
			{
			case 1:
				formulaLink.GetComponent(typeof(FormulaInfo1)).SendMessage("FormulaComparison1", charVar);
				if (charVar != "formula_HP" && charVar != "formula_SP")
				{
					// Runs after FormulaComparison1, so the total it reads already reflects this
					// click; HP and SP clicks never touch the combo.
					this.CheckCombo(formulaNumber);
				}
				if (RuntimeServices.EqualityOperator(((FormulaInfo1)formulaLink.GetComponent(typeof(FormulaInfo1))).total, 0))
				{
					this.audio.PlayOneShot(formulaCompletedSound);
					// The index is read before formulaCompleted is raised. On the first clear it
					// is -1, and NormalizeArrayIndex turns it into Length - 1, slot 7; later
					// clears go to slots 0, 1 and on.
					clearedFormulaNum[RuntimeServices.NormalizeArrayIndex(clearedFormulaNum, formulaCompleted - 1)] = formulaNumber;
					completedFormulaArray.Clear();
					formulaCompleted = formulaCompleted + 1;
					UnityEngine.Object.Instantiate(equationClearObj);
					// Resetting to 0 makes the next Update draw a new formula and, once enough are
					// cleared, take the level-end branch instead.
					formulaNumber = 0;
				}
				break;
			case 2:
				formulaLink.GetComponent(typeof(FormulaInfo2)).SendMessage("FormulaComparison2", charVar);
				if (charVar != "formula_HP" && charVar != "formula_SP")
				{
					this.CheckCombo(formulaNumber);
				}
				if (RuntimeServices.EqualityOperator(((FormulaInfo2)formulaLink.GetComponent(typeof(FormulaInfo2))).total, 0))
				{
					this.audio.PlayOneShot(formulaCompletedSound);
					clearedFormulaNum[RuntimeServices.NormalizeArrayIndex(clearedFormulaNum, formulaCompleted - 1)] = formulaNumber;
					completedFormulaArray.Clear();
					formulaCompleted = formulaCompleted + 1;
					UnityEngine.Object.Instantiate(equationClearObj);
					formulaNumber = 0;
				}
				break;
			case 3:
				formulaLink.GetComponent(typeof(FormulaInfo3)).SendMessage("FormulaComparison3", charVar);
				if (charVar != "formula_HP" && charVar != "formula_SP")
				{
					this.CheckCombo(formulaNumber);
				}
				if (RuntimeServices.EqualityOperator(((FormulaInfo3)formulaLink.GetComponent(typeof(FormulaInfo3))).total, 0))
				{
					this.audio.PlayOneShot(formulaCompletedSound);
					clearedFormulaNum[RuntimeServices.NormalizeArrayIndex(clearedFormulaNum, formulaCompleted - 1)] = formulaNumber;
					completedFormulaArray.Clear();
					formulaCompleted = formulaCompleted + 1;
					UnityEngine.Object.Instantiate(equationClearObj);
					formulaNumber = 0;
				}
				break;
			case 4:
				formulaLink.GetComponent(typeof(FormulaInfoLv1_1)).SendMessage("FormulaComparisonLv1_1", charVar);
				if (charVar != "formula_HP" && charVar != "formula_SP")
				{
					this.CheckCombo(formulaNumber);
				}
				if (RuntimeServices.EqualityOperator(((FormulaInfoLv1_1)formulaLink.GetComponent(typeof(FormulaInfoLv1_1))).total, 0))
				{
					this.audio.PlayOneShot(formulaCompletedSound);
					clearedFormulaNum[RuntimeServices.NormalizeArrayIndex(clearedFormulaNum, formulaCompleted - 1)] = formulaNumber;
					completedFormulaArray.Clear();
					formulaCompleted = formulaCompleted + 1;
					UnityEngine.Object.Instantiate(equationClearObj);
					formulaNumber = 0;
				}
				break;
			case 5:
				formulaLink.GetComponent(typeof(FormulaInfoLv1_2)).SendMessage("FormulaComparisonLv1_2", charVar);
				if (charVar != "formula_HP" && charVar != "formula_SP")
				{
					this.CheckCombo(formulaNumber);
				}
				if (RuntimeServices.EqualityOperator(((FormulaInfoLv1_2)formulaLink.GetComponent(typeof(FormulaInfoLv1_2))).total, 0))
				{
					this.audio.PlayOneShot(formulaCompletedSound);
					clearedFormulaNum[RuntimeServices.NormalizeArrayIndex(clearedFormulaNum, formulaCompleted - 1)] = formulaNumber;
					completedFormulaArray.Clear();
					formulaCompleted = formulaCompleted + 1;
					UnityEngine.Object.Instantiate(equationClearObj);
					formulaNumber = 0;
				}
				break;
			case 6:
				formulaLink.GetComponent(typeof(FormulaInfoLv2_1)).SendMessage("FormulaComparisonLv2_1", charVar);
				if (charVar != "formula_HP" && charVar != "formula_SP")
				{
					this.CheckCombo(formulaNumber);
				}
				if (RuntimeServices.EqualityOperator(((FormulaInfoLv2_1)formulaLink.GetComponent(typeof(FormulaInfoLv2_1))).total, 0))
				{
					this.audio.PlayOneShot(formulaCompletedSound);
					clearedFormulaNum[RuntimeServices.NormalizeArrayIndex(clearedFormulaNum, formulaCompleted - 1)] = formulaNumber;
					completedFormulaArray.Clear();
					formulaCompleted = formulaCompleted + 1;
					UnityEngine.Object.Instantiate(equationClearObj);
					formulaNumber = 0;
				}
				break;
			case 7:
				formulaLink.GetComponent(typeof(FormulaInfoLv2_2)).SendMessage("FormulaComparisonLv2_2", charVar);
				if (charVar != "formula_HP" && charVar != "formula_SP")
				{
					this.CheckCombo(formulaNumber);
				}
				if (RuntimeServices.EqualityOperator(((FormulaInfoLv2_2)formulaLink.GetComponent(typeof(FormulaInfoLv2_2))).total, 0))
				{
					this.audio.PlayOneShot(formulaCompletedSound);
					clearedFormulaNum[RuntimeServices.NormalizeArrayIndex(clearedFormulaNum, formulaCompleted - 1)] = formulaNumber;
					completedFormulaArray.Clear();
					formulaCompleted = formulaCompleted + 1;
					UnityEngine.Object.Instantiate(equationClearObj);
					formulaNumber = 0;
				}
				break;
			case 8:
				formulaLink.GetComponent(typeof(FormulaInfoLv2_3)).SendMessage("FormulaComparisonLv2_3", charVar);
				if (charVar != "formula_HP" && charVar != "formula_SP")
				{
					this.CheckCombo(formulaNumber);
				}
				if (RuntimeServices.EqualityOperator(((FormulaInfoLv2_3)formulaLink.GetComponent(typeof(FormulaInfoLv2_3))).total, 0))
				{
					this.audio.PlayOneShot(formulaCompletedSound);
					clearedFormulaNum[RuntimeServices.NormalizeArrayIndex(clearedFormulaNum, formulaCompleted - 1)] = formulaNumber;
					completedFormulaArray.Clear();
					formulaCompleted = formulaCompleted + 1;
					UnityEngine.Object.Instantiate(equationClearObj);
					formulaNumber = 0;
				}
				break;
			}
		}
	}

	/// <summary>
	/// Points completedFormulaArray at the given formula component's formulaArrayCompleted. For 0
	/// or an unknown number, no case matches and the previous array is kept.
	/// </summary>
	public void SetUpGUIFormula(int formulaNum)
	{
		switch (formulaNum)
		{
		case 1:
			completedFormulaArray = (Array)RuntimeServices.Coerce(((FormulaInfo1)formulaLink.GetComponent(typeof(FormulaInfo1))).formulaArrayCompleted, typeof(Array));
			break;
		case 2:
			completedFormulaArray = (Array)RuntimeServices.Coerce(((FormulaInfo2)formulaLink.GetComponent(typeof(FormulaInfo2))).formulaArrayCompleted, typeof(Array));
			break;
		case 3:
			completedFormulaArray = (Array)RuntimeServices.Coerce(((FormulaInfo3)formulaLink.GetComponent(typeof(FormulaInfo3))).formulaArrayCompleted, typeof(Array));
			break;
		case 4:
			completedFormulaArray = (Array)RuntimeServices.Coerce(((FormulaInfoLv1_1)formulaLink.GetComponent(typeof(FormulaInfoLv1_1))).formulaArrayCompleted, typeof(Array));
			break;
		case 5:
			completedFormulaArray = (Array)RuntimeServices.Coerce(((FormulaInfoLv1_2)formulaLink.GetComponent(typeof(FormulaInfoLv1_2))).formulaArrayCompleted, typeof(Array));
			break;
		case 6:
			completedFormulaArray = (Array)RuntimeServices.Coerce(((FormulaInfoLv2_1)formulaLink.GetComponent(typeof(FormulaInfoLv2_1))).formulaArrayCompleted, typeof(Array));
			break;
		case 7:
			completedFormulaArray = (Array)RuntimeServices.Coerce(((FormulaInfoLv2_2)formulaLink.GetComponent(typeof(FormulaInfoLv2_2))).formulaArrayCompleted, typeof(Array));
			break;
		case 8:
			completedFormulaArray = (Array)RuntimeServices.Coerce(((FormulaInfoLv2_3)formulaLink.GetComponent(typeof(FormulaInfoLv2_3))).formulaArrayCompleted, typeof(Array));
			break;
		}
	}

	public Array GetFormulaArray()
	{
		return this.completedFormulaArray;
	}

	public int ReturnControlSpeed()
	{
		return this.controlSpeed;
	}

	public int ReturnFrameCount()
	{
		return this.countFrame;
	}

	/// <summary>
	/// Doubles the points per click for ten seconds, then clears the teacher's onFire and restores
	/// the normal multiplier. Setting popEnlarged to false here lets Update replay the banner pop.
	/// </summary>
	public System.Collections.IEnumerator ActivatePointBonus()
	{
		popEffect = true;
		popEnlarged = false;
		pointBonusEvent = true;
		pointBonusPlan.renderer.material.mainTexture = pointBonusTexture;
		pointBonus = 2;
		yield return new UnityEngine.WaitForSeconds(10f);
		((teacher)UnityEngine.GameObject.Find("teacher").GetComponent(typeof(teacher))).onFire = false;
		pointBonusEvent = false;
		pointBonus = 1;
	}

	public System.Collections.IEnumerator ActiveWaterfall()
	{
		popEffect = true;
		popEnlarged = false;
		waterfallEvent = true;
		pointBonusPlan.renderer.material.mainTexture = waterfallTexture;
		// Raises the spawn cap from 10 to 25 for the ten seconds; the Update spawn check reads
		// this limit.
		charAmountLimit = 25;
		yield return new UnityEngine.WaitForSeconds(10f);
		((teacher)UnityEngine.GameObject.Find("teacher").GetComponent(typeof(teacher))).onFire = false;
		charAmountLimit = 10;
		waterfallEvent = false;
	}

	public System.Collections.IEnumerator ActivatePneumaRecovery()
	{
		popEffect = true;
		popEnlarged = false;
		pneumaRecoveryEvent = true;
		pointBonusPlan.renderer.material.mainTexture = pneumaRecoveryTexture;
		// Spawns one FormulaBonusSP object at the start; the flag only keeps the banner shown for
		// ten seconds.
		UnityEngine.Object.Instantiate(formulaSPBonus);
		yield return new UnityEngine.WaitForSeconds(10f);
		((teacher)UnityEngine.GameObject.Find("teacher").GetComponent(typeof(teacher))).onFire = false;
		pneumaRecoveryEvent = false;
	}

	public System.Collections.IEnumerator ActivatePassion()
	{
		popEffect = true;
		popEnlarged = false;
		passionEvent = true;
		pointBonusPlan.renderer.material.mainTexture = passionTexture;
		// Spawns one FormulaBonusHP object at the start, matching ActivatePneumaRecovery.
		UnityEngine.Object.Instantiate(formulaHPBonus);
		yield return new UnityEngine.WaitForSeconds(10f);
		((teacher)UnityEngine.GameObject.Find("teacher").GetComponent(typeof(teacher))).onFire = false;
		passionEvent = false;
	}

	/// <summary>
	/// Scores one correct click: while a combo runs, the gain scales with both combo and
	/// pointBonus, otherwise it is the flat base times pointBonus. The whole body is checked, so an
	/// overflowing total throws instead of wrapping.
	/// </summary>
	public void AddPoint()
	{
		checked
		{
			if (this.combo != 0)
			{
				// Example: combo 3 during a point bonus (pointBonus 2) adds 100 × 3 × 2 = 600.
				this.points = this.points + 100 * this.combo * this.pointBonus;
				// The first click of a combo (bonusCombo 1) adds nothing to bonusBar; with
				// bonusCombo 3 it adds 10 × 2 = 20.
				this.bonusBar = this.bonusBar + 10 * (this.bonusCombo - 1);
			}
			else
			{
				this.points += 100 * this.pointBonus;
			}
		}
	}

	public void Main()
	{
	}
}
