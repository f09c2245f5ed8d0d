using UnityEngine;

//This is the array where all the formula's are and if the formula is completed or not
//And it also counts the amount of complete letter within the formula

[System.Serializable]
public class FormulaInfoLv3_2 : MonoBehaviour
{
	/// <summary>
	/// S and X appear twice, at 1/7 and 4/8, and the comparison method depends on these positions.
	/// </summary>
	public UnityScript.Lang.Array formulaArray = new UnityScript.Lang.Array(new object[]{"formula_Two","formula_S","formula_I","formula_N","formula_X","formula_C","formula_O","formula_S","formula_X"});
	/// <summary>
	/// Open slots keep their names, and done ones get the "_C" suffix.
	/// </summary>
	public UnityScript.Lang.Array formulaArrayCompleted = new UnityScript.Lang.Array(new object[]{"formula_Two","formula_S","formula_I","formula_N","formula_X","formula_C","formula_O","formula_S","formula_X"});

	//This script is to count the amount of letters within the formula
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

	public FormulaInfoLv3_2()
	{
		// Initializers run first, so this is 1+2+1+1+2+1+1 = 9.
		total = (formula_Two + formula_S + formula_I + formula_N + formula_X + formula_C + formula_O);
	}

	//This script gets called when kicking an element into the lava
	//Checks the letter and then if its complete already
	public void FormulaComparisonLv3_2 ( string clickedChar ){
		switch(clickedChar)
		{
			case "formula_Two":
			// A zero count makes further kicks of this symbol do nothing.
			if(formula_Two!=0){
				formulaArrayCompleted[0] = "formula_Two_C"; formula_Two--; total--;
			}
			break;
			case "formula_S":
			if(formula_S!=0){
				// S fills slot 1 first and slot 7 second. The count guard prevents a third write.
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
