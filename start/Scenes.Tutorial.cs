// The classroom tutorial (5): the objects that Tutorial and the tut* scripts find by name, tag or
// type, with the components and prefabs they ask for. The teacher, his weapons and the students
// are the stage's, with the tutorial's scripts; fatboy sits ahead of the teacher, the sleeper to
// his right.
using UnityEngine;

public static partial class Scenes
{
	static void TutorialClassroom()
	{
		Add<tutFormulaInfo>(Make("formulaManager"));
		Add<PointAddUp>(Make("pointAddUp"));
		TutorialBlackboard();
		Room();

		GameObject tellBlink = Prefab("tellBlink", "Untagged", g => { });
		Rigidbody[] items = { Item("item1"), Item("item2"), Item("item3") };
		// fatboy's mood comes first: it is the one the readouts and the music follow.
		Student("fatboy", new Vector3(1, 0, -9), tellBlink, items, 3, true);
		Student("normalAa", new Vector3(-1, 0, -5), tellBlink, items, null, true);

		Teacher(true);
		Add<Tutorial>(Make("tutorial"));

		// The classroom view's HUD, off until the tutorial turns around.
		GameObject crosshair = Make("Crosshair"), fps = Make("FPS"), cursor = Make("LockCursor");
		Add<GUITexture>(crosshair).enabled = false;
		Add<HideCrosshairWhenPaused>(crosshair).enabled = false;
		Add<GUIText>(fps).enabled = false;
		Add<FPSCounter>(fps).enabled = false;
		Add<GUIText>(cursor).enabled = false;
		Add<lockCursor>(cursor).enabled = false;
		// The anger and fire readouts; a full fire bar puts a clickable fire on the board.
		GameObject skull = Make("skull"), flame = Make("flame");
		Add<GUITexture>(skull);
		Add<tutSkull>(skull);
		Add<GUITexture>(flame);
		Add<tutFlame>(flame).firstClick = Prefab("fireClick", "Untagged", g => { Add<BoxCollider>(g); Add<tutFireClick>(g); }).GetComponent<tutFireClick>();

		GameObject music = Make("music");
		Add<AudioSource>(music);
		Add<tutMusic>(music);
	}

	// The tutorial's board: its symbols, SP and HP symbols and the reward plane, as the stage's.
	static void TutorialBlackboard()
	{
		GameObject red = Effect("clickEffectRed"), green = Effect("clickEffectGreen"), blue = Effect("clickEffectBlue");
		GameObject symbol = Prefab("formulaChar", "Untagged", g =>
		{
			Add<MeshRenderer>(g);
			Add<BoxCollider>(g);
			Add<tutFormulaInfo>(g);
			tutFormula f = Add<tutFormula>(g);
			f.clickEffectRed = red; f.clickEffectGreen = green; f.clickEffectBlue = blue;
		});
		GameObject sp = BonusSymbol("formulaSPBonus", g => Add<tutSp>(g).clickEffectBlue = blue);
		GameObject hp = BonusSymbol("formulaHPBonus", g => Add<tutHp>(g).clickEffectGreen = green);

		GameObject plan = PointBonusPlan(), board = Make("blackboard");
		board.transform.localPosition = new Vector3(1, 1.5f, 70);
		tutLvlMngr m = Add<tutLvlMngr>(board);
		m.formulaChar = symbol.GetComponent<tutFormula>();
		m.formulaSPBonus = sp.GetComponent<tutSp>();
		m.formulaHPBonus = hp.GetComponent<tutHp>();
		m.pointBonusPlan = plan;
	}
}
