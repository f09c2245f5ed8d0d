using UnityEngine;

//This is the array where all the formula's are and if the formula is completed or not
//And it also counts the amount of complete letter within the formula

[System.Serializable]
public class FormulaInfoLv2_3 : MonoBehaviour
{
	/// <summary>
	/// Every symbol appears once, so each case writes a single fixed index.
	/// </summary>
	public UnityScript.Lang.Array formulaArray = new UnityScript.Lang.Array(new object[]{"formula_S","formula_I","formula_N","formula_Two","formula_X"});
	/// <summary>
	/// Completed slots are renamed with "_C", and open ones keep the original name.
	/// </summary>
	public UnityScript.Lang.Array formulaArrayCompleted = new UnityScript.Lang.Array(new object[]{"formula_S","formula_I","formula_N","formula_Two","formula_X"});

	//This script is to count the amount of letters within the formula
	public int formula_S = 1;
	public int formula_I = 1;
	public int formula_N = 1;
	public int formula_Two = 1;
	public int formula_X = 1;
	public int total;

	public object formula_S_C;
	public object formula_I_C;
	public object formula_N_C;
	public object formula_Two_C;
	public object formula_X_C;

	public FormulaInfoLv2_3()
	{
		// Initializers run first, so this is 1+1+1+1+1 = 5.
		total = (formula_S + formula_I + formula_N + formula_Two + formula_X);
	}

	//This script gets called when kicking an element into the lava
	//Checks the letter and then if its complete already
	public void FormulaComparisonLv2_3 ( string clickedChar){
		switch(clickedChar)
		{
			case "formula_S":
			// After a symbol's count reaches zero, further kicks of it are ignored.
			if(formula_S!=0){
				formulaArrayCompleted[0] = "formula_S_C"; formula_S--; total--;
			}
			break;
			case "formula_I":
			if(formula_I!=0){
				formulaArrayCompleted[1] = "formula_I_C"; formula_I--; total--;
			}
			break;
			case "formula_N":
			if(formula_N!=0){
				formulaArrayCompleted[2] = "formula_N_C"; formula_N--; total--;
			}
			break;
			case "formula_Two":
			if(formula_Two!=0){
				formulaArrayCompleted[3] = "formula_Two_C"; formula_Two--; total--;
			}
			break;
			case "formula_X":
			if(formula_X!=0){
				formulaArrayCompleted[4] = "formula_X_C"; formula_X--; total--;
			}
			break;
			default:
			Debug.Log("No formula character match" );
			break;
		}
	}
}
