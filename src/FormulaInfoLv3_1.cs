using UnityEngine;

//This is the array where all the formula's are and if the formula is completed or not
//And it also counts the amount of complete letter within the formula

[System.Serializable]
public class FormulaInfoLv3_1 : MonoBehaviour
{
	/// <summary>
	/// Two and One each appear twice, at 0/4 and 2/7, and the comparison method uses those
	/// positions.
	/// </summary>
	public UnityScript.Lang.Array formulaArray = new UnityScript.Lang.Array(new object[]{"formula_Two","formula_Pls","formula_One","formula_Eql","formula_Two","formula_Sqr","formula_Mns","formula_One"});
	/// <summary>
	/// This list is updated in place, and formulaArray keeps the original names.
	/// </summary>
	public UnityScript.Lang.Array formulaArrayCompleted = new UnityScript.Lang.Array(new object[]{"formula_Two","formula_Pls","formula_One","formula_Eql","formula_Two","formula_Sqr","formula_Mns","formula_One"});

	//This is then to count the total amoount of letters in the formula
	public int formula_Two = 2;
	public int formula_Pls = 1;
	public int formula_One = 2;
	public int formula_Eql = 1;
	public int formula_Sqr = 1;
	public int formula_Mns = 1;
	public int total;

	public object formula_Two_C;
	public object formula_Pls_C;
	public object formula_One_C;
	public object formula_Eql_C;
	public object formula_Sqr_C;
	public object formula_Mns_C;

	public FormulaInfoLv3_1()
	{
		// Field initializers run first: 2+1+2+1+1+1 = 8.
		total = (formula_Two + formula_Pls + formula_One + formula_Eql + formula_Sqr + formula_Mns);
	}

	//This script gets called when kicking an element into the lava
	//Checks the letter and then if its complete already
	public void FormulaComparisonLv3_1 ( string clickedChar){
		switch(clickedChar)
		{
			case "formula_Two":
			// A zero count blocks repeat kicks, so total stays at or above zero.
			if(formula_Two!=0){
				// The earlier slot, 0, is filled first and then slot 4.
				if(!object.Equals(formulaArrayCompleted[0], "formula_Two_C")){formulaArrayCompleted[0] = "formula_Two_C"; formula_Two--; total--;}
				else{formulaArrayCompleted[4] = "formula_Two_C"; formula_Two--; total--;}
			}
			break;
			case "formula_Pls":
			if(formula_Pls!=0){
				formulaArrayCompleted[1] = "formula_Pls_C"; formula_Pls--; total--;
			}
			break;
			case "formula_One":
			if(formula_One!=0){
				// One fills slot 2 first and slot 7 second.
				if(!object.Equals(formulaArrayCompleted[2], "formula_One_C")){
					formulaArrayCompleted[2] = "formula_One_C"; formula_One--; total--;
				}else{
					formulaArrayCompleted[7] = "formula_One_C"; formula_One--; total--;
				}
			}
			break;
			case "formula_Eql":
			if(formula_Eql!=0){
				formulaArrayCompleted[3] = "formula_Eql_C"; formula_Eql--; total--;
			}
			break;
			case "formula_Sqr":
			if(formula_Sqr!=0){
				formulaArrayCompleted[5] = "formula_Sqr_C";
				formula_Sqr--;
				total--;
			}
			break;
			case "formula_Mns":
			if(formula_Mns!=0){
				formulaArrayCompleted[6] = "formula_Mns_C"; formula_Mns--; total--;
			}
			break;
			default:
			Debug.Log("No formula character match" );
			break;
		}
	}
}
