/*
 * Tracks progress on one fourteen-token formula. FormulaComparison2 takes a token name and
 * overwrites the matching slot of formulaArrayCompleted with that name plus "_C". It also takes
 * one off that token's remaining count and off total. Tokens that occur twice fill their first
 * slot on the first call and their second slot on the next, using the first slot's current value
 * to tell which. formulaArray is left as built, so comparing the two arrays slot by slot shows
 * which tokens are done. With the initial counts, total reaching 0 means every slot has been
 * marked.
 */
using UnityEngine;

//This is the array where all the formula's are and if the formula is completed or not
//And it also counts the amount of complete letter within the formula

[System.Serializable]
public class FormulaInfo2 : MonoBehaviour
{
	/// <summary>
	/// Starts identical to formulaArrayCompleted, and nothing here writes to it.
	/// </summary>
	public UnityScript.Lang.Array formulaArray = new UnityScript.Lang.Array(new object[]{"formula_C","formula_O","formula_S","formula_Two","formula_X","formula_Eql","formula_Two","formula_C","formula_O","formula_S","formula_Sqr","formula_X","formula_Mns","formula_One"});
	/// <summary>
	/// Each slot holds a token name until it is marked, then that name with "_C" appended; marked
	/// slots are never reset here.
	/// </summary>
	public UnityScript.Lang.Array formulaArrayCompleted = new UnityScript.Lang.Array(new object[]{"formula_C","formula_O","formula_S","formula_Two","formula_X","formula_Eql","formula_Two","formula_C","formula_O","formula_S","formula_Sqr","formula_X","formula_Mns","formula_One"});

	//total amount letters within formula
	public int formula_C = 2;
	public int formula_O = 2;
	public int formula_S = 2;
	public int formula_Two = 2;
	public int formula_X = 2;
	public int formula_Eql = 1;
	public int formula_Sqr = 1;
	public int formula_Mns = 1;
	public int formula_One = 1;
	/// <summary>
	/// Remaining tokens overall; it starts at 14 and drops by one on each accepted call.
	/// </summary>
	public int total;

	public object formula_C_C;
	public object formula_O_C;
	public object formula_S_C;
	public object formula_Two_C;
	public object formula_X_C;
	public object formula_Eql_C;
	public object formula_Sqr_C;
	public object formula_Mns_C;
	public object formula_One_C;

	public FormulaInfo2()
	{
		// Sums the initial counts: 2*5 + 1*4 = 14, matching the fourteen slots; it is not
		// recomputed if a count changes later.
		total = (formula_C + formula_O + formula_S + formula_Two + formula_X + formula_Eql + formula_Sqr + formula_Mns + formula_One);
	}

	//if the letter is complete then it goes to done and then subtracts from the total if already complete
	public void FormulaComparison2 ( string clickedChar ){
		switch(clickedChar)
		{
			case "formula_C":
			if(formula_C!=0){
				// Example: the first "formula_C" marks slot 0, count 2→1, total 14→13. The second
				// finds slot 0 marked and marks slot 7, count 0. A third is ignored by the zero
				// check.
				if(!object.Equals(formulaArrayCompleted[0], "formula_C_C")){formulaArrayCompleted[0] = "formula_C_C"; formula_C--; total--;}
				else{formulaArrayCompleted[7] = "formula_C_C"; formula_C--; total--;}
			}
			break;
			case "formula_O":
			if(formula_O!=0){
				if(!object.Equals(formulaArrayCompleted[1], "formula_O_C")){formulaArrayCompleted[1] = "formula_O_C"; formula_O--; total--;}
				else{formulaArrayCompleted[8] = "formula_O_C"; formula_O--; total--;}
			}
			break;
			case "formula_S":
			if(formula_S!=0){
				if(!object.Equals(formulaArrayCompleted[2], "formula_S_C")){formulaArrayCompleted[2] = "formula_S_C"; formula_S--; total--;}
				else{formulaArrayCompleted[9] = "formula_S_C"; formula_S--; total--;}
			}
			break;
			case "formula_Two":
			if(formula_Two!=0){
				// The second "formula_Two" goes to slot 6, which comes before that pair's first
				// slot is reused by nothing else; O uses slots 1 then 8 and S uses 2 then 9.
				if(!object.Equals(formulaArrayCompleted[3], "formula_Two_C")){formulaArrayCompleted[3] = "formula_Two_C"; formula_Two--; total--;}
				else{formulaArrayCompleted[6] = "formula_Two_C"; formula_Two--; total--;}
			}
			break;
			case "formula_X":
			if(formula_X!=0){
				// X uses slot 4 first, then slot 11.
				if(!object.Equals(formulaArrayCompleted[4], "formula_X_C")){formulaArrayCompleted[4] = "formula_X_C"; formula_X--; total--;}
				else{formulaArrayCompleted[11] = "formula_X_C"; formula_X--; total--;}
			}
			break;
			case "formula_Eql":
			if(formula_Eql!=0){
				// A single-occurrence token writes a fixed slot, so the nonzero check alone blocks
				// a repeat.
				formulaArrayCompleted[5] = "formula_Eql_C"; formula_Eql--; total--;
			}
			break;
			case "formula_Sqr":
			if(formula_Sqr!=0){
				formulaArrayCompleted[10] = "formula_Sqr_C";
				formula_Sqr--;
				total--;
			}
			break;
			case "formula_Mns":
			if(formula_Mns!=0){
				formulaArrayCompleted[12] = "formula_Mns_C"; formula_Mns--; total--;
			}
			break;
			case "formula_One":
			if(formula_One!=0){
				formulaArrayCompleted[13] = "formula_One_C"; formula_One--; total--;
			}
			break;
			default:
			// Any other name changes no state and only logs.
			Debug.Log("No formula character match" );
			break;
		}
	}
}
