/*
 * Tracks progress on one thirteen-token formula in the same way. FormulaComparison3 takes a token
 * name, overwrites its slot in formulaArrayCompleted with the name plus "_C", and takes one off
 * that token's count and off total. formula_S, formula_X and formula_Sqr each appear twice. For
 * these three, the code checks whether the first slot is already marked to choose between the
 * first and second slot. Repeated calls therefore fill slots in order, and calls beyond a token's
 * count are dropped.
 */
using UnityEngine;

//This is the array where all the formula's are and if the formula is completed or not
//And it also counts the amount of complete letter within the formula

[System.Serializable]
public class FormulaInfo3 : MonoBehaviour
{
	/// <summary>
	/// Reference copy of the token order; nothing here writes to it.
	/// </summary>
	public UnityScript.Lang.Array formulaArray = new UnityScript.Lang.Array(new object[]{"formula_S","formula_I","formula_N","formula_Sqr","formula_X","formula_Eql","formula_One","formula_Mns","formula_C","formula_O","formula_S","formula_Sqr","formula_X"});
	/// <summary>
	/// Starts identical to formulaArray; marked slots are never reset here.
	/// </summary>
	public UnityScript.Lang.Array formulaArrayCompleted = new UnityScript.Lang.Array(new object[]{"formula_S","formula_I","formula_N","formula_Sqr","formula_X","formula_Eql","formula_One","formula_Mns","formula_C","formula_O","formula_S","formula_Sqr","formula_X"});

	//Total amount of letters within the formula
	public int formula_S = 2;
	public int formula_I = 1;
	public int formula_N = 1;
	public int formula_X = 2;
	public int formula_Sqr = 2;
	public int formula_Mns = 1;
	public int formula_C = 1;
	public int formula_O = 1;
	public int formula_Eql = 1;
	public int formula_One = 1;
	/// <summary>
	/// Starts at 13; with the initial counts, reaching 0 means every slot of formulaArrayCompleted
	/// has been marked.
	/// </summary>
	public int total;

	public object formula_S_C;
	public object formula_I_C;
	public object formula_N_C;
	public object formula_X_C;
	public object formula_Sqr_C;
	public object formula_Mns_C;
	public object formula_C_C;
	public object formula_O_C;
	public object formula_Eql_C;
	public object formula_One_C;

	public FormulaInfo3()
	{
		// 2 + 1 + 1 + 2 + 2 + 1 + 1 + 1 + 1 + 1 = 13, one per slot.
		total = (formula_S + formula_I + formula_N + formula_X + formula_Sqr + formula_Mns + formula_C + formula_O + formula_Eql + formula_One);
	}

	//This script gets called when kicking an element into the lava
	//Checks the letter and then if its complete already
	public void FormulaComparison3 ( string clickedChar ){
		switch(clickedChar)
		{
			case "formula_S":
			if(formula_S!=0){
				// Example: the first "formula_S" marks slot 0 and leaves the count at 1. The next
				// finds slot 0 marked, marks slot 10 and leaves 0, so later calls are ignored.
				if(!object.Equals(formulaArrayCompleted[0], "formula_S_C")){
					formulaArrayCompleted[0] = "formula_S_C"; formula_S--; total--;
				}else{
					formulaArrayCompleted[10] = "formula_S_C"; formula_S--; total--;
				}
			}
			break;
			case "formula_I":
			if(formula_I!=0){
				// Single-occurrence tokens write a fixed slot, so the nonzero check alone blocks
				// repeats.
				formulaArrayCompleted[1] = "formula_I_C"; formula_I--; total--;
			}
			break;
			case "formula_N":
			if(formula_N!=0){
				formulaArrayCompleted[2] = "formula_N_C"; formula_N--; total--;
			}
			break;
			case "formula_X":
			if(formula_X!=0){
				// X uses slot 4 first, then slot 12.
				if(!object.Equals(formulaArrayCompleted[4], "formula_X_C")){
					formulaArrayCompleted[4] = "formula_X_C"; formula_X--; total--;
				}else{
					formulaArrayCompleted[12] = "formula_X_C"; formula_X--; total--;
				}
			}
			break;
			case "formula_Sqr":
			if(formula_Sqr!=0){
				// Sqr uses slot 3 first, then slot 11.
				if(!object.Equals(formulaArrayCompleted[3], "formula_Sqr_C")){
					formulaArrayCompleted[3] = "formula_Sqr_C"; formula_Sqr--; total--;
				}else{
					formulaArrayCompleted[11] = "formula_Sqr_C"; formula_Sqr--; total--;
				}
			}
			break;
			case "formula_Mns":
			if(formula_Mns!=0){
				formulaArrayCompleted[7] = "formula_Mns_C"; formula_Mns--; total--;
			}
			break;
			case "formula_C":
			if(formula_C!=0){
				formulaArrayCompleted[8] = "formula_C_C"; formula_C--; total--;
			}
			break;
			case "formula_O":
			if(formula_O!=0){
				formulaArrayCompleted[9] = "formula_O_C"; formula_O--; total--;
			}
			break;
			case "formula_Eql":
			if(formula_Eql!=0){
				formulaArrayCompleted[5] = "formula_Eql_C"; formula_Eql--; total--;
			}
			break;
			case "formula_One":
			if(formula_One!=0){
				formulaArrayCompleted[6] = "formula_One_C"; formula_One--; total--;
			}
			break;
			default:
			// Any other name changes no state and only logs.
			Debug.Log("No formula character match" );
			break;
		}
	}
}
