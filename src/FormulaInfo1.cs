/*
 * Holds the first formula's characters and tracks which of them the player has collected.
 * formulaArray is the pool FormulaChar draws from, and formulaArrayCompleted starts as the same 13
 * entries. FormulaComparison1 overwrites a slot with the name plus _C as each character is
 * matched, and it decrements that character's remaining count and the total.
 */
using UnityEngine;
using UnityScript.Lang;

[System.Serializable]
public class FormulaInfo1 : MonoBehaviour {
	/// <summary>
	/// formula_S, formula_Sqr and formula_X appear twice, matching their counts of 2 below.
	/// </summary>
	public Array formulaArray = new Array(new object[] {"formula_S", "formula_I", "formula_N", "formula_Sqr", "formula_X", "formula_Pls", "formula_C", "formula_O", "formula_S", "formula_Sqr", "formula_X", "formula_Eql", "formula_One"});
	
	public Array formulaArrayCompleted = new Array(new object[] {"formula_S", "formula_I", "formula_N", "formula_Sqr", "formula_X", "formula_Pls", "formula_C", "formula_O", "formula_S", "formula_Sqr", "formula_X", "formula_Eql", "formula_One"});
	
	/// <summary>
	/// Remaining clicks needed per character; their sum, 13, equals the array length.
	/// </summary>
	public int formula_S = 2;
	public int formula_I = 1;
	public int formula_N = 1;
	public int formula_X = 2;
	public int formula_Sqr = 2;
	public int formula_Pls = 1;
	public int formula_C = 1;
	public int formula_O = 1;
	public int formula_Eql = 1;
	public int formula_One = 1;
	
	
	public int total = 0;
	
	public object formula_S_C;
	public object formula_I_C;
	public object formula_N_C;
	public object formula_X_C;
	public object formula_Sqr_C;
	public object formula_Pls_C;
	public object formula_C_C;
	public object formula_O_C;
	public object formula_Eql_C;
	public object formula_One_C;
	
	/// <summary>
	/// Field initializers run before this body, so total starts at 13.
	/// </summary>
	public FormulaInfo1() {
		total = formula_S + formula_I + formula_N + formula_X + formula_Sqr + formula_Pls + formula_C + formula_O + formula_Eql + formula_One;
	}
	
	/// <summary>
	/// A match counts only while that character's remaining count is above 0; once it reaches 0,
	/// further clicks change nothing. Characters listed twice fill their first slot and then the
	/// second. For example, two formula_S clicks mark index 0 then index 8, taking formula_S from 2
	/// to 0 and total from 13 to 11.
	/// </summary>
	public void FormulaComparison1(string clickedChar){
		switch (clickedChar){
			case "formula_S":
				if (formula_S != 0) {
					// The slot holds an object; as string yields null for a non-string value,
					// which also counts as not yet marked.
					if ((formulaArrayCompleted[0] as string) != "formula_S_C"){
						formulaArrayCompleted[0] = "formula_S_C";
						formula_S --;
						total --;
					}
					else {
						formulaArrayCompleted[8] = "formula_S_C";
						formula_S --;
						total --;
					}
				}
				break;
				
			case "formula_I":
				if (formula_I != 0) {
					formulaArrayCompleted[1] = "formula_I_C";
					formula_I --;
					total --;
				}
				break;
				
			case "formula_N":
				if (formula_N != 0) {
					formulaArrayCompleted[2] = "formula_N_C";
					formula_N --;
					total --;
				}
				break;
				
			case "formula_X":
				if (formula_X != 0) {
					if ((formulaArrayCompleted[4] as string) != "formula_X_C"){
						formulaArrayCompleted[4] = "formula_X_C";
						formula_X --;
						total --;
					}
					else {
						formulaArrayCompleted[10] = "formula_X_C";
						formula_X --;
						total --;
					}
				}
				break;
				
			case "formula_Sqr":
				if (formula_Sqr != 0) {
					if ((formulaArrayCompleted[3] as string) != "formula_Sqr_C"){
						formulaArrayCompleted[3] = "formula_Sqr_C";
						formula_Sqr --;
						total --;
					}
					else {
						formulaArrayCompleted[9] = "formula_Sqr_C";
						formula_Sqr --;
						total --;
					}
				}
				break;
				
			case "formula_Pls":
				if (formula_Pls != 0) {
					formulaArrayCompleted[5] = "formula_Pls_C";
					formula_Pls --;
					total --;
				}
				break;
				
			case "formula_C":
				if (formula_C != 0) {
					formulaArrayCompleted[6] = "formula_C_C";
					formula_C --;
					total --;
				}
				break;
				
			case "formula_O":
				if (formula_O != 0) {
					formulaArrayCompleted[7] = "formula_O_C";
					formula_O --;
					total --;
				}
				break;
				
			case "formula_Eql":
				if (formula_Eql != 0) {
					formulaArrayCompleted[11] = "formula_Eql_C";
					formula_Eql --;
					total --;
				}
				break;
				
			case "formula_One":
				if (formula_One != 0) {
					formulaArrayCompleted[12] = "formula_One_C";
					formula_One --;
					total --;
				}
				break;
			
			// formula_HP, formula_SP and any unknown name land here and only log.
			default: 
				Debug.Log ("No formula character match");
				break;
		}
	}

	public void Main () {
	
	}
}
