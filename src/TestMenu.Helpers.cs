/*
 * Helpers for the partial TestMenu class. Two lookups map a skill name onto the shared fields
 * tempTexture and tempGUIStyle, which the caller reads afterwards. A linear search tests whether a
 * UnityScript array holds a name, and two coroutines change state after a delay when started with
 * StartCoroutine.
 */
using System.Collections;
using UnityEngine;

public partial class TestMenu : MonoBehaviour
{
    /// <summary>
    /// Draws nothing itself; it only sets tempTexture. An unrecognised name logs and keeps the
    /// previous texture.
    /// </summary>
    public void DrawStatusButton( string skillName)
	{
			switch (skillName) 
			{
				case "skill_ChalkThrowing":
					tempTexture = skill_ChalkThrowing;
					break;
				case "skill_DoubleStrafe":
					tempTexture = skill_DoubleStrafe;
					break;
				case "skill_DecadeStrafe":
					tempTexture = skill_DecadeStrafe;
					break;
				case "skill_MomentaryBlow":
					tempTexture = skill_MomentaryBlow;
					break;
				case "skill_SpreadImpact":
					tempTexture = skill_SpreadImpact;
					break;
				case "skill_EraserGrenade":
					tempTexture = skill_EraserGrenade;
					break;
				default:
				    Debug.Log("Problem");
				    break;
			}
	}

    /// <summary>
    /// Sets tempGUIStyle, not tempTexture. An unrecognised name keeps the prior style.
    /// </summary>
    public void DrawSlotButton( string skillName)
	{
			switch (skillName) 
			{
				case "skill_ChalkThrowing":
					tempGUIStyle = statusSlot_ChalkThrowing;
					break;
				case "skill_DoubleStrafe":
					tempGUIStyle = statusSlot_DoubleStrafe;
					break;
				case "skill_DecadeStrafe":
					tempGUIStyle = statusSlot_DecadeStrafe;
					break;
				case "skill_MomentaryBlow":
					tempGUIStyle = statusSlot_MomentaryBlow;
					break;
				case "skill_SpreadImpact":
					tempGUIStyle = statusSlot_SpreadImpact;
					break;
				case "skill_EraserGrenade":
					tempGUIStyle = statusSlot_EraserGrenade;
					break;
				default:
				    Debug.Log("Problem");
				    break;
			}
	}

	// Checks whether an array contains the given name
	public bool ArrayContains( string aName, UnityScript.Lang.Array anArray  )
	{
		var isHere= false;
		
        // Stops at the first match, so an empty array returns false.
        for (var i = 0; (!(isHere) && (i < anArray.length)); i++)
        {
            // Compares each untyped element with the string through the Boo runtime's equality
            // operator.
            if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(anArray[i], aName))
                isHere = true;
        }
        return isHere;
	
	}

    public IEnumerator WaitForAWhile()
    {
        // Locks the cursor for 0.3 seconds, then releases it.
        Screen.lockCursor = true;
        yield return new WaitForSeconds(0.3F);
        Screen.lockCursor = false;
    }

    public IEnumerator loadInfo(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);
        // Clears isLoading once waitTime seconds have passed.
        isLoading = false;
    }
}
