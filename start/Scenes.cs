// The scene table: each build index's objects, with the components and prefabs that
// their scripts ask for. Art that a script leaves unset is a blank placeholder named after its
// field.
using System;
using System.Reflection;
using UnityEngine;

public static partial class Scenes
{
	/// <summary>A fresh engine with scene N loaded and its first frame run. A scene past the title
	/// first gets the status object that the title's New game makes (the tutorial shop has its own);
	/// a stage is chosen and started on it as the menu does.</summary>
	public static void Start(int scene)
	{
		Engine.Reset();
		Engine.SceneBuilder = Build;
		if (scene != 0 && scene != 10)
		{
			var status = ((GameObject)UnityEngine.Object.Instantiate(StatusPrefab())).GetComponent<StatusScript>();
			if (StageOf(scene) > 0) { status.ChangeStgSelected(StageOf(scene)); status.addStageNum(); }
		}
		Engine.LoadLevel(scene);
		Engine.Frame();
	}

	static void Build(int n)
	{
		switch (n)
		{
			case 0: Title(); break;
			case 1: case 6: case 7: case 8: case 9: Stage(n); break;
			case 2: Menu(); break;
			case 3: GameOver(); break;
			case 4: StageClear(); break;
			case 5: TutorialClassroom(); break;
			case 10: TutorialShop(); break;
		}
	}

	public static GameObject Make(string name, string tag = "Untagged", GameObject parent = null)
	{
		var g = new GameObject(name) { tag = tag };
		if (parent != null) g.transform.SetParentLocal(parent.transform);
		return g;
	}

	public static T Add<T>(GameObject g) where T : Component
	{
		T c = g.AddComponent<T>();
		for (Type t = c.GetType(); t != typeof(MonoBehaviour) && t != null; t = t.BaseType)
			foreach (FieldInfo f in t.GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
			{
				object v = f.GetValue(c);
				if (v is GUIStyle && ((GUIStyle)v).name == "") ((GUIStyle)v).name = f.Name;
				if (v != null) continue;
				if (f.FieldType == typeof(Texture2D) || f.FieldType == typeof(Texture)) f.SetValue(c, new Texture2D(64, 64, f.Name));
				else if (f.FieldType == typeof(AudioClip)) f.SetValue(c, new AudioClip(f.Name));
				else if (f.FieldType == typeof(Material)) f.SetValue(c, new Material(f.Name));
			}
		return c;
	}

	static GameObject Prefab(string name, string tag, Action<GameObject> fill)
	{
		return Engine.MakeAsset(() => { GameObject g = Make(name, tag); fill(g); return g; });
	}

	static GameObject StatusPrefab() { return Prefab("Status", "Status", g => Add<StatusScript>(g)); }

	// 0: the title.
	static void Title()
	{
		GameObject status = StatusPrefab();
		GameObject title = Make("title");
		Add<AudioSource>(title);
		Add<titleScreenScript>(title).gameStatus = status;
	}

	// 2: the menu.
	static void Menu()
	{
		GameObject menu = Make("menu");
		Add<AudioSource>(menu);
		Add<TestMenu>(menu);
	}

	// 10: the tutorial shop, with its own Status (made first: tutMenu's Awake looks for the tag,
	// and TutorialShop's Awake for the menu).
	static void TutorialShop()
	{
		Add<StatusScript>(Make("Status", "Status"));
		GameObject menu = Make("menu");
		Add<AudioSource>(menu);
		Add<tutMenu>(menu);
		Add<TutorialShop>(Make("tutorialShop"));
	}
}
