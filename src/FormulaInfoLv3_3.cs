/*
 * Tracks which of five formula characters the player has clicked, with each character needing
 * exactly one click. The constructor sets every counter to 1, so total starts at 5, and fills both
 * arrays with the same names. FormulaComparisonLv3_3 maps a clicked name to its slot, writes the
 * "_C" name there, and decrements that counter and total. Total reaches 0 only after all five
 * distinct characters are clicked.
 */
using UnityEngine;

[System.Serializable]
public class FormulaInfoLv3_3 : MonoBehaviour
{
    public UnityScript.Lang.Array formulaArray;
    public UnityScript.Lang.Array formulaArrayCompleted;
    /// <summary>
    /// Remaining clicks per character, either 1 or 0.
    /// </summary>
    public int formula_S;
    public int formula_I;
    public int formula_N;
    public int formula_Two;
    public int formula_X;
    /// <summary>
    /// Sum of the five counters; for example, after S and X are clicked it is 3.
    /// </summary>
    public int total;
    public object formula_S_C;
    public object formula_I_C;
    public object formula_N_C;
    public object formula_Two_C;
    public object formula_X_C;

    public FormulaInfoLv3_3()
    {
        // Index order here must match the indices written in FormulaComparisonLv3_3: S=0, I=1,
        // N=2, Two=3, X=4.
        formulaArray = new UnityScript.Lang.Array(new object[] { "formula_S"  , "formula_I"  , "formula_N"  , "formula_Two"  , "formula_X"  })  ;
		formulaArrayCompleted = new UnityScript.Lang.Array(new object[] { "formula_S"  , "formula_I"  , "formula_N"  , "formula_Two"  , "formula_X"  })  ;
        formula_S = 1;
        formula_I = 1;
        formula_N = 1;
        formula_Two = 1;
        formula_X = 1;
        total = formula_S + formula_I + formula_N + formula_Two + formula_X;
    }

    public void FormulaComparisonLv3_3(string clickedChar){
		switch (clickedChar){
			
		case "formula_S" :
			// The guard makes repeat clicks no-ops, so no counter or total goes negative.
			if(formula_S !=0){
				formulaArrayCompleted[0] = "formula_S_C";
				formula_S = formula_S - 1;
				total = total -1;
			}
			break;
			
		case "formula_I" :;
			if(formula_I !=0){
				formulaArrayCompleted[1] = "formula_I_C";
				formula_I = formula_I - 1;
				total = total -1;
			}
			break;
			
		case "formula_N" :
			if(formula_N !=0){
				formulaArrayCompleted[2] = "formula_N_C";
				formula_N = formula_N - 1;
				total = total -1;
			}
			break;
			
		case "formula_Two" :
			if(formula_Two !=0){
				formulaArrayCompleted[3] = "formula_Two_C";
				formula_Two = formula_Two - 1;
				total = total -1;
			}
			break;
			
		case "formula_X" :
			if(formula_X !=0){
				formulaArrayCompleted[4] = "formula_X_C";
				formula_X = formula_X - 1;
				total = total -1;
			}
			break;
			
		default :
			// Unknown names only log and change no state.
			Debug.Log("No formula character match");
			break;
			
		}
	}
	
	public void Main () 
	{	
	}
}
