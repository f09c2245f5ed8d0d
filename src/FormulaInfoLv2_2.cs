using UnityEngine;

//This is the array where all the formula's are and if the formula is completed or not
//And it also counts the amount of complete letter within the formula

[System.Serializable]
public class FormulaInfoLv2_2 : MonoBehaviour
{
	/// <summary>
	/// S and X each appear twice, at 1/7 and 4/8, and the comparison method writes those indexes.
	/// </summary>
	public UnityScript.Lang.Array formulaArray = new UnityScript.Lang.Array(new object[]{"formula_Two","formula_S","formula_I","formula_N","formula_X","formula_C","formula_O","formula_S","formula_X"});
	/// <summary>
	/// A done slot holds the name with "_C" appended, and an open slot keeps the plain name.
	/// </summary>
	public UnityScript.Lang.Array formulaArrayCompleted = new UnityScript.Lang.Array(new object[]{"formula_Two","formula_S","formula_I","formula_N","formula_X","formula_C","formula_O","formula_S","formula_X"});

	//This is to count the amount of formulas within the formula
	public int formula_Two = 1;
	public int formula_S = 2;
	public int formula_I = 1;
	public int formula_N = 1;
	public int formula_X = 2;
	public int formula_C = 1;
	public int formula_O = 1;
	public int total;

	public object formula_Two_C;
	public object formula_S_C;
	public object formula_I_C;
	public object formula_N_C;
	public object formula_X_C;
	public object formula_C_C;
	public object formula_O_C;

	public FormulaInfoLv2_2()
	{
		// Initializers have run before this point, so 1+2+1+1+2+1+1 = 9.
		total = (formula_Two + formula_S + formula_I + formula_N + formula_X + formula_C + formula_O);
	}

	//This script gets called when kicking an element into the lava
	//Checks the letter and then if its complete already
	public void FormulaComparisonLv2_2 ( string clickedChar ){
		switch(clickedChar)
		{
			case "formula_Two":
			// A zero count makes repeat kicks do nothing.
			if(formula_Two!=0){
				formulaArrayCompleted[0] = "formula_Two_C"; formula_Two--; total--;
			}
			break;
			case "formula_S":
			if(formula_S!=0){
				// The earlier slot, 1, is filled first and then slot 7. The count guard stops a
				// third write.
				if(!object.Equals(formulaArrayCompleted[1], "formula_S_C")){formulaArrayCompleted[1] = "formula_S_C"; formula_S--; total--;}
				else{formulaArrayCompleted[7] = "formula_S_C"; formula_S--; total--;}
			}
			break;
			case "formula_I":
			if(formula_I!=0){
				formulaArrayCompleted[2] = "formula_I_C"; formula_I--; total--;
			}
			break;
			case "formula_N":
			if(formula_N!=0){
				formulaArrayCompleted[3] = "formula_N_C"; formula_N--; total--;
			}
			break;
			case "formula_X":
			if(formula_X!=0){
				// X fills slot 4 first and slot 8 second.
				if(!object.Equals(formulaArrayCompleted[4], "formula_X_C")){formulaArrayCompleted[4] = "formula_X_C"; formula_X--; total--;}
				else{formulaArrayCompleted[8] = "formula_X_C"; formula_X--; total--;}
			}
			break;
			case "formula_C":
			if(formula_C!=0){
				formulaArrayCompleted[5] = "formula_C_C"; formula_C--; total--;
			}
			break;
			case "formula_O":
			if(formula_O!=0){
				formulaArrayCompleted[6] = "formula_O_C"; formula_O--; total--;
			}
			break;
			default:
			Debug.Log("No formula character match" );
			break;
		}
	}
}
