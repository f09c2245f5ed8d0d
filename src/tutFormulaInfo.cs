/*
 * Holds the tutorial's target formula as the five-slot sequence One, Pls, One, Eql, Two and tracks
 * which slots have been collected. formulaArray is the pool tutFormula draws symbols from, so One
 * is twice as likely as each other symbol. formulaArrayCompleted gets a _C suffix in each filled
 * slot, while the per-symbol counters and total count down to 0 as slots fill.
 */
using System;
using System.Runtime.CompilerServices;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[System.Serializable]
public class tutFormulaInfo : MonoBehaviour
{
	public UnityScript.Lang.Array formulaArray;

	public UnityScript.Lang.Array formulaArrayCompleted;

	public int formula_Eql;

	public int formula_One;

	public int formula_Pls;

	public int formula_Two;

	public int total;

	public object formula_Eql_C;

	public object formula_One_C;

	public object formula_Two_C;

	public object formula_Pls_C;

	public tutFormulaInfo()
	{
		formulaArray = new UnityScript.Lang.Array(new object[5]
		{
			"formula_One",
			"formula_Pls",
			"formula_One",
			"formula_Eql",
			"formula_Two"
		});
		formulaArrayCompleted = new UnityScript.Lang.Array(new object[5]
		{
			"formula_One",
			"formula_Pls",
			"formula_One",
			"formula_Eql",
			"formula_Two"
		});
		formula_Eql = 1;
		formula_One = 2;
		formula_Pls = 1;
		formula_Two = 1;
		// Equals the slot count, 5.
		total = checked(formula_One + formula_Pls + formula_Eql + formula_Two);
	}

	public virtual void tutFormulaComparison(string clickedChar)
	{
		if (clickedChar == "formula_One")
		{
			if (formula_One != 0)
			{
				// The two One slots fill in order: the first click marks slot 0 and the second
				// slot 2; with formula_One at 0 a third is ignored, as are extra clicks of any
				// symbol.
				if (!Boo.Lang.Runtime.RuntimeServices.EqualityOperator(formulaArrayCompleted[0], "formula_One_C"))
				{
					formulaArrayCompleted[0] = "formula_One_C";
					formula_One = checked(formula_One - 1);
					total = checked(total - 1);
				}
				else
				{
					formulaArrayCompleted[2] = "formula_One_C";
					formula_One = checked(formula_One - 1);
					total = checked(total - 1);
				}
			}
		}
		else if (clickedChar == "formula_Pls")
		{
			if (formula_Pls != 0)
			{
				formulaArrayCompleted[1] = "formula_Pls_C";
				formula_Pls = checked(formula_Pls - 1);
				total = checked(total - 1);
			}
		}
		else if (clickedChar == "formula_Eql")
		{
			if (formula_Eql != 0)
			{
				formulaArrayCompleted[3] = "formula_Eql_C";
				formula_Eql = checked(formula_Eql - 1);
				total = checked(total - 1);
			}
		}
		else if (clickedChar == "formula_Two")
		{
			if (formula_Two != 0)
			{
				formulaArrayCompleted[4] = "formula_Two_C";
				formula_Two = checked(formula_Two - 1);
				total = checked(total - 1);
			}
		}
		else
		{
			Debug.Log("No formula character match");
		}
	}

	public virtual void Main()
	{
	}
}
