using UnityEngine;

// The skill bar, on in the classroom view: the four equipped slots of changeWeapon with their
// keys A, S, D and F, the selected one marked.
[System.Serializable]
public class skillGUI : MonoBehaviour {
	public float nativeVerticalResolution = 1024f;

	public Texture2D skill_MomentaryBlow;
	public Texture2D skill_ChalkThrowing;
	public Texture2D skill_DecadeStrafe;
	public Texture2D skill_DoubleStrafe;
	public Texture2D skill_EraserGrenade;
	public Texture2D skill_SpreadImpact;
	public Texture2D emptySlot;
	public Texture2D selectedSlot;
	public GUIStyle keyFontStyle;

	private changeWeapon weapons;
	private string[] keys = {"A", "S", "D", "F"};

	public void Awake () {
		weapons = (changeWeapon)GetComponentInChildren(typeof(changeWeapon));
	}

	public void OnGUI () {
		// Laid out in a 1024-high space, as the teacher's bars are.
		GUI.matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, new Vector3(Screen.height / nativeVerticalResolution, Screen.height / nativeVerticalResolution, 1));
		for (int i = 0; i < 4; i++) {
			Rect slot = new Rect(600 + i * 90, 900, 80, 80);
			GUI.DrawTexture(slot, SkillTexture(weapons.weaponList[i]));
			if (weapons.weaponList[i] != -1 && weapons.weaponList[i] == weapons.selectedWeapon)
				GUI.DrawTexture(slot, selectedSlot);
			GUI.Label(new Rect(slot.x, slot.y + 80, 80, 30), keys[i], keyFontStyle);
		}
	}

	// Weapon numbers as StatusScript maps the skills.
	public Texture2D SkillTexture (int weapon) {
		switch (weapon) {
		case 0: return skill_MomentaryBlow;
		case 1: return skill_ChalkThrowing;
		case 3: return skill_DecadeStrafe;
		case 4: return skill_DoubleStrafe;
		case 5: return skill_EraserGrenade;
		case 6: return skill_SpreadImpact;
		default: return emptySlot;
		}
	}
}
