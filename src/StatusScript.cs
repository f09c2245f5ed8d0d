/*
 * Keeps the player's progress on one persistent object: points, the four equipped skill names,
 * bought skills, an inventory and stage flags. Skill names in skillIndex are turned into numeric
 * weapon codes in weaponArray, for all four slots by weaponNumMatch or for one slot by
 * AddSkillSlot. When currentStage is odd, the script finds a changeWeapon in the scene and, after
 * a short wait, copies the four codes into its weaponList. addStageNum moves to the next stage,
 * maps the slots again and repeats that hand-over.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class StatusScript : MonoBehaviour
{
	/// <summary>
	/// The object survives scene loads through its own DontDestroyOnLoad, and its fields with it.
	/// </summary>
	public long points = 500000;

	public object maxHp;
	public object maxSp;

	public UnityScript.Lang.Array skillIndex = new UnityScript.Lang.Array("skill_ChalkThrowing", "none", "none", "none");
	public UnityScript.Lang.Array inventory = new UnityScript.Lang.Array();
	public bool[] skillIsSold = new bool[5];

	public int currentStage = 0;

	public bool tutCompleted, stage1Completed, stage2Completed, stage3Completed, stage4Completed, stage5Completed;
	// True on a new game, so that each menu tab's first visit shows its tutorial.
	public bool MainfirsStart = true, ShopfirsStart = true, StatusfirsStart = true, ReportfirsStart = true;
	public bool isTut;
	public int stageChosen;

	//1 : ChalkThrowing, 3 : DecadeStrafe, 4 : DoubleStrafe,
	//5 : EraserGrenade, 0 : MomentaryBlow, 6 : SpreadImpact
	public int[] weaponArray;

	private changeWeapon weaponInfo;

	public void Awake()
	{
		DontDestroyOnLoad(gameObject);
		// weaponArray has to exist before weaponNumMatch writes to it; its four slots line up with
		// the four entries of skillIndex.
		weaponArray = new int[4];
		weaponNumMatch();

		// Only odd stage numbers hand the weapons to a changeWeapon, so with the default stage of
		// 0 this is skipped.
		if(currentStage%2 != 0)
		{
			weaponInfo = (changeWeapon)FindObjectOfType(typeof(changeWeapon));
			StartCoroutine(decideWeaponList());
		}
	}

	//all skill-based stage pass
	public void addStageNum()
	{
		currentStage++;
		weaponNumMatch();
		StartCoroutine(syncWeapons());
	}

	public void ChangeStgSelected(int stage) { stageChosen = stage; }

	public IEnumerator syncWeapons()
	{
		// The search for changeWeapon runs 0.01 seconds after the stage number changes.
		yield return new WaitForSeconds (.01f);
		
		if(currentStage%2 != 0)
		{
			weaponInfo = (changeWeapon)FindObjectOfType(typeof(changeWeapon));
			StartCoroutine(decideWeaponList());
		}
	}

	public void weaponNumMatch()
	{
		for(int i = 0; i < 4; i++)
		{
			// A slot whose name matches no case keeps its earlier code. A non-string entry becomes
			// null under "as", so it matches nothing either.
			switch(skillIndex[i] as string)
			{
			case "none":
				weaponArray[i] = -1;
				break;

			case "skill_ChalkThrowing":
				weaponArray[i] = 1;
				break;

			case "skill_DoubleStrafe":
				weaponArray[i] = 4;
				break;

			
		
		case "skill_DecadeStrafe":
			weaponArray[i] = 3;
			break;
		
		case "skill_MomentaryBlow":
			weaponArray[i] = 0;
			break;
		
		case "skill_SpreadImpact":
			weaponArray[i] = 6;
			break;
		
		case "skill_EraserGrenade":
			weaponArray[i] = 5;
			break;
		
		}
	}
}

//waiting for changeWeapon to be intentionally loaded
public IEnumerator decideWeaponList()
{
	// Waits 0.1s so changeWeapon has set up its weaponList before the equipped skills are
	// copied into it.
	yield return new WaitForSeconds (.1f);
	
	for(var i = 0; i < 4; i++)
	{
		// This uses the weaponInfo found just before the coroutine started and overwrites slots 0
		// to 3 of weaponList.
		weaponInfo.weaponList[i] = weaponArray[i];
	}
}

public void Update () 
{

}

/// <summary>
/// skillIsSold has five entries, so valid indices are 0 to 4.
/// </summary>
public bool ReturnSkillIsSoldValue(int i) { return skillIsSold[i];}
public void ChangeSkillIsSoldValue(int i, bool b) { skillIsSold[i] = b; }

public void AddInventory(string skillName) { inventory.Push(skillName); }

public void AddSkillSlot(string skillName, int index) 
{ 
	// Only the changed slot is mapped again, using the same name-to-code table as weaponNumMatch.
	skillIndex[index] = skillName; 

	switch(skillIndex[index] as string)
	{
	case "none":
		weaponArray[index] = -1;
		break;

	case "skill_ChalkThrowing":
		weaponArray[index] = 1;
		break;

	case "skill_DoubleStrafe":
		weaponArray[index] = 4;
		break;

	case "skill_DecadeStrafe":
		weaponArray[index] = 3;
		break;
	
	case "skill_MomentaryBlow":
		weaponArray[index] = 0;
		break;
	
	case "skill_SpreadImpact":
		weaponArray[index] = 6;
		break;
	
	case "skill_EraserGrenade":
		weaponArray[index] = 5;
		break;
	
	}
}
	 
public string ReturnInventoryItems(int i) { return (string)inventory[i];}
public string ReturnSkillIndexItems(int i) { return (string)skillIndex[i];}

public int ReturnInventoryLength() { return inventory.length; }
public UnityScript.Lang.Array ReturnSkillIndex() { return skillIndex; }

public long ReturnPoints() { return points; }

/// <summary>
/// The int cost is widened to long before it changes points.
/// </summary>
public void DeductPoints(int cost) { points -= cost; }
public void AddPoints(int cost) { points += cost; }

public void Main() 
{

}
						   
}
