using UnityEngine;

//This is the array where all the formula's are and if the formula is completed or not
//And it also counts the amount of complete letter within the formula
[System.Serializable]
public class FormulaInfoLv1_2 : MonoBehaviour
{
	/// <summary>
	/// Slot order here must match the indexes written by FormulaComparisonLv1_2.
	/// </summary>
	public UnityScript.Lang.Array formulaArray = new UnityScript.Lang.Array(new object[]{"formula_C","formula_O","formula_S","formula_Two","formula_X"});
	/// <summary>
	/// Open slots keep their symbol name. Done slots get the "_C" suffix.
	/// </summary>
	public UnityScript.Lang.Array formulaArrayCompleted = new UnityScript.Lang.Array(new object[]{"formula_C","formula_O","formula_S","formula_Two","formula_X"});

	//This is to count the amount of letters within the formula
	public int formula_C = 1;
	public int formula_O = 1;
	public int formula_S = 1;
	public int formula_Two = 1;
	public int formula_X = 1;
	public int total;

	public object formula_C_C;
	public object formula_O_C;
	public object formula_S_C;
	public object formula_Two_C;
	public object formula_X_C;

	public FormulaInfoLv1_2()
	{
		// 1+1+1+1+1 = 5, and it reaches zero when all slots are done.
		total = (formula_C + formula_O + formula_S + formula_Two + formula_X);
	}

	//This script gets called when kicking an element into the lava
	//Checks the letter and then if its complete already
	public void FormulaComparisonLv1_2 ( string clickedChar ){
		switch(clickedChar)
		{
			case "formula_C":
			// A zero count blocks repeat kicks, so total never goes negative.
			if(formula_C!=0){
				formulaArrayCompleted[0] = "formula_C_C"; formula_C--; total--;
			}
			break;
			case "formula_O":
			if(formula_O!=0){
				formulaArrayCompleted[1] = "formula_O_C"; formula_O--; total--;
			}
			break;
			case "formula_S":
			if(formula_S!=0){
				formulaArrayCompleted[2] = "formula_S_C"; formula_S--; total--;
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
