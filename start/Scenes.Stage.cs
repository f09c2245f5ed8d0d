// The stage scenes (1: stage 1, 6-9: stages 2-5), the stage clear (4)
// and the game over (3): the objects their scripts find by name or tag, with the components and
// prefabs those scripts ask for. The teacher stands facing the class (-z) on the classroom's floor
// (y 0); the blackboard's symbols appear in front of the miniCamera (+z). What is thrown flies
// straight, without gravity, but for the eraser grenade, which drops.
using System;
using System.Collections.Generic;
using UnityEngine;

public static partial class Scenes
{
	static readonly string[] StageStudents = { "normalAa", "normalAb", "normalB1b", "normalB2a" };
	static readonly string[] MoreStudents = { "normalAc", "normalB1a" };
	static readonly string[] Bosses = { "fatboy", "girl", "littleboy" };
	static readonly Vector3 TeacherAt = new Vector3(1, 1.5f, -1);
	// The seats (x) of the front row (z -5), then of the back row (z -8), and the boss's step: the
	// lines of throw between the teacher and each of them pass clear of the others in every pose.
	// fatboy's step lies where the teacher's aim band for his dodge points (fatboyAnimeHoldKey.cs:
	// about 13° right of facing the class, 6° up), near enough that his dodge outlasts the throw.
	static readonly float[] Seats = { -4, 1, 4, 5.5f, -4, 4, 2.5f };
	static readonly Vector3 BossAt = new Vector3(0, 0.35f, -4.25f);

	/// <summary>The stage (1-5) that scene N plays; 0 for any other scene.</summary>
	static int StageOf(int scene) { return scene == 1 ? 1 : scene >= 6 && scene <= 9 ? scene - 4 : 0; }

	// 1, 6-9: a stage. Every Awake runs once the whole scene is built.
	static void Stage(int scene)
	{
		int stage = StageOf(scene);
		GameObject formulaManager = Make("formulaManager");
		AddFormulaInfos(formulaManager);
		Add<PointAddUp>(Make("pointAddUp"));
		Blackboard();
		Room();
		GameObject light = Make("BlockAllLight");
		Light l = Add<Light>(light);
		l.enabled = false; l.intensity = 0.5f;

		var names = new List<string>(StageStudents);
		if (stage >= 2) names.AddRange(MoreStudents);
		if (stage >= 3) names.Add("normalB2b");
		GameObject tellBlink = Prefab("tellBlink", "Untagged", g => { });
		Rigidbody[] items = { Item("item1"), Item("item2"), Item("item3") };
		for (int i = 0; i < names.Count; i++)
			Student(names[i], new Vector3(Seats[i], 0, i < 4 ? -5 : -8), tellBlink, items, null);
		if (stage >= 3) Student(Bosses[stage - 3], BossAt, tellBlink, items, stage);

		Teacher();
		GameObject music = Make("music");
		Add<AudioSource>(music);
		Add<musiControl>(music);
	}

	// The miniCamera that looks at the board, and the classroom's floor.
	static void Room()
	{
		GameObject miniCamera = Make("miniCamera");
		miniCamera.transform.localPosition = new Vector3(1, 1.5f, 0);
		Add<Camera>(miniCamera);
		Add<miniCamera>(miniCamera);
		GameObject floor = Make("floor");
		floor.transform.localPosition = new Vector3(1, -0.5f, -5);
		Add<BoxCollider>(floor).size = new Vector3(30, 1, 30);
	}

	static void AddFormulaInfos(GameObject g)
	{
		Add<FormulaInfo1>(g); Add<FormulaInfo2>(g); Add<FormulaInfo3>(g);
		Add<FormulaInfoLv1_1>(g); Add<FormulaInfoLv1_2>(g);
		Add<FormulaInfoLv2_1>(g); Add<FormulaInfoLv2_2>(g); Add<FormulaInfoLv2_3>(g);
	}

	static GameObject Effect(string name) { return Prefab(name, "Untagged", g => Add<MeshRenderer>(g)); }

	// An SP or HP symbol: it appears in front of the miniCamera and is clicked there.
	static GameObject BonusSymbol(string name, Action<GameObject> script)
	{
		return Prefab(name, "Untagged", g =>
		{
			g.transform.localPosition = new Vector3(0, 0, 10);
			Add<MeshRenderer>(g);
			Add<BoxCollider>(g);
			script(g);
		});
	}

	static GameObject PointBonusPlan()
	{
		GameObject plan = Make("pointBonusPlan");
		plan.transform.localPosition = new Vector3(1, 4, 12);
		Add<MeshRenderer>(plan).enabled = false;
		return plan;
	}

	static void Blackboard()
	{
		GameObject red = Effect("clickEffectRed"), green = Effect("clickEffectGreen"), blue = Effect("clickEffectBlue");
		GameObject symbol = Prefab("formulaChar", "FormulaChar", g =>
		{
			Add<MeshRenderer>(g);
			Add<BoxCollider>(g);
			AddFormulaInfos(g);
			FormulaChar f = Add<FormulaChar>(g);
			f.clickEffectRed = red; f.clickEffectGreen = green; f.clickEffectBlue = blue;
		});
		GameObject sp = BonusSymbol("formulaSPBonus", g => Add<FormulaBonusSP>(g).clickEffectBlue = blue);
		GameObject hp = BonusSymbol("formulaHPBonus", g => Add<FormulaBonusHP>(g).clickEffectGreen = green);
		GameObject clear = Prefab("equationClear", "Untagged", g => { Add<MeshRenderer>(g); Add<equationClear>(g); });

		GameObject plan = PointBonusPlan(), board = Make("blackboard");
		board.transform.localPosition = new Vector3(1, 1.5f, 70);
		LevelMngr m = Add<LevelMngr>(board);
		m.formulaChar = symbol.GetComponent<FormulaChar>();
		m.formulaSPBonus = sp.GetComponent<FormulaBonusSP>();
		m.formulaHPBonus = hp.GetComponent<FormulaBonusHP>();
		m.equationClearObj = clear.GetComponent<equationClear>();
		m.pointBonusPlan = plan;
		Add<BlackBoardGUI>(board);
		Add<AudioSource>(board);
	}

	// A thrown thing: rigidbody, small collider, its script (given the explosion it leaves: itemHit
	// for the students' items, which hurts the teacher, chalkHit for the teacher's).
	static Rigidbody Projectile(string name, bool item, Action<GameObject, GameObject> script)
	{
		GameObject explosion = Prefab(name + "Explosion", "Untagged", g => { if (item) Add<itemHit>(g); else Add<chalkHit>(g); });
		return Prefab(name, "Untagged", g =>
		{
			Add<Rigidbody>(g).useGravity = false;
			Add<BoxCollider>(g).size = new Vector3(0.2f, 0.2f, 0.2f);
			script(g, explosion);
		}).GetComponent<Rigidbody>();
	}
	static Rigidbody Item(string name) { return Projectile(name, true, (g, e) => Add<item>(g).explosion = e); }
	static Rigidbody Snake(string name) { return Projectile(name, true, (g, e) => Add<snakeItem>(g).explosion = e); }
	static Rigidbody Chalk(string name)
	{
		GameObject spark = Prefab("spark", "Untagged", g => Add<spark>(g));
		return Projectile(name, false, (g, e) => { chalk c = Add<chalk>(g); c.explosion = e; c.spark = spark; });
	}

	// A student (or, with a stage, that stage's boss): mood and face children, head and body hit
	// zones with their guards, and the throwing hand (a boss's second hand beside it), aimed at the
	// teacher, below the root script (the tutorial's: tutStuMode, tutNormalStu or tutFatboy).
	static void Student(string name, Vector3 at, GameObject tellBlink, Rigidbody[] items, int? bossStage, bool tutorial = false)
	{
		bool boss = bossStage != null, typeA = name.StartsWith("normalA");
		GameObject root = Make(name);
		root.transform.localPosition = at;
		GameObject mood = Make("mood", "Untagged", root);
		mood.transform.localPosition = new Vector3(0, 2.2f, 0);
		Add<MeshRenderer>(mood);
		if (tutorial) Add<tutStuMode>(mood); else Add<studentMode>(mood);
		GameObject face = Make("face", "Untagged", root);
		face.transform.localPosition = new Vector3(0, 1.5f, 0.2f);
		Add<MeshRenderer>(face);
		Add<studentFace>(face);
		// The normal students' zone centers lie 0.26 m to the side; the bosses' do not.
		float x = boss ? 0 : -0.26f;
		GameObject head = Zone(root, "head", x, 0.3f), body = Zone(root, "body", x, 0.5f);
		GameObject headGuard = Zone(root, "headGuard", x, 0.3f), bodyGuard = Zone(root, "bodyGuard", x, 0.5f);
		// The zones start in the idle pose, the guards lowered.
		if (boss) { Add<gotHeadShotMain>(head).MoveIdleHead(); Add<gotBodyShotMain>(body).MoveIdleBody(); Add<wudiHeadMain>(headGuard).notWudiHead(); Add<wudiBodyMain>(bodyGuard).notWudiBody(); }
		else if (typeA) { Add<gotHeadShotA>(head).MoveIdleHead(); Add<gotBodyShot>(body).MoveIdleBody(); Add<wudiHeadNormal>(headGuard).notWudiHead(); Add<wudiBodyNormal>(bodyGuard).notWudiBody(); }
		else { Add<gotHeadShotB>(head).MoveIdleHead(); Add<gotBodyShot>(body).MoveIdleBody(); Add<wudiHeadNormal2>(headGuard).notWudiHead(); Add<wudiBodyNormal>(bodyGuard).notWudiBody(); }
		GameObject hand = Hand(root, 0.4f);
		itemThrow t = Add<itemThrow>(hand);
		t.projectile1 = items[0]; t.projectile2 = items[1]; t.projectile3 = items[2];
		Add<Animation>(root);
		if (tutorial)
		{
			if (boss) Add<tutFatboy>(root).tellBlink = tellBlink; else Add<tutNormalStu>(root).tellBlink = tellBlink;
		}
		else if (!boss)
		{
			Add<normalstudent>(root).tellBlink = tellBlink;
		}
		else
		{
			fatboyThrow2 d = bossStage != 4 ? Add<fatboyThrow2>(Hand(root, -0.4f)) : null;
			if (d != null) { d.projectile1 = items[0]; d.projectile2 = items[1]; d.projectile3 = items[2]; }
			if (bossStage == 5)
			{
				snakeThrow s = Add<snakeThrow>(hand);
				s.projectile1 = Snake("snake1"); s.projectile2 = Snake("snake2"); s.projectile3 = Snake("snake3");
			}
			Add<CharacterController>(root);
			Add<AudioSource>(root);
			if (bossStage == 3) Add<fatboy>(root).tellBlink = tellBlink;
			else if (bossStage == 4) Add<girl>(root).tellBlink = tellBlink;
			else Add<littleboy>(root).tellBlink = tellBlink;
		}
		// The capsule sits below the hit zones, so shots reach them.
		root.GetComponent<CharacterController>().center = new Vector3(0, -1, 0);
	}

	// A throwing hand, aimed at the teacher, on the side of him that it is on: two hands' throws
	// fly apart.
	static GameObject Hand(GameObject root, float x)
	{
		GameObject hand = Make("hand", "Untagged", root);
		hand.transform.localPosition = new Vector3(x, 1.2f, 0.4f);
		hand.transform.rotation = Quaternion.FromToRotation(Vector3.forward, TeacherAt + new Vector3(x / 2, 0, 0) - hand.transform.position);
		return hand;
	}

	// A hit zone, or the guard beside it, stretched five times upright: the raised centers that its
	// scripts set (idle, sleep and game poses; a guard's wudi) lie on the student's head or body, the
	// lowered ones (hide; a guard's notWudi) under the floor, out of a throw's reach. A knocked-out
	// student's zones are hidden and its guards raised over them until it comes back.
	static GameObject Zone(GameObject root, string name, float x, float size)
	{
		GameObject g = Make(name, "Untagged", root);
		g.transform.localPosition = new Vector3(x, 0.17f, 0);
		g.transform.localScale = new Vector3(1, 5, 1);
		Add<BoxCollider>(g).size = new Vector3(size, size / 5, size);
		return g;
	}

	// The teacher, facing the class: camera, weapon holder with the seven weapons in index order,
	// the camera rig (resetCamera, cameraShake1/2); MouseLook and skillGUI on in the classroom
	// view, bonusGUI in the blackboard view (the tutorial's: tutTeacher, tutBonusGUI, and tutWeapon
	// on the holder).
	static void Teacher(bool tutorial = false)
	{
		GameObject teacher = Make("teacher", "Player");
		teacher.transform.localPosition = TeacherAt;
		teacher.transform.localRotation = Quaternion.Euler(0, 180, 0);
		GameObject cam = Make("Main Camera", "MainCamera", teacher);
		cam.transform.localPosition = new Vector3(0, 0.3f, 0);
		Add<Camera>(cam).enabled = false;

		GameObject holder = Make("weapons", "Untagged", teacher);
		holder.transform.localPosition = new Vector3(0.3f, 0, 0.5f);
		Add<changeWeapon>(holder).enabled = false;
		if (tutorial) Add<tutWeapon>(holder);
		GameObject blow = Weapon(holder, "MomentaryBlow");
		Add<BoxCollider>(blow).size = new Vector3(0.1f, 0.02f, 0.1f);
		Add<blockAll>(blow);
		Thrower(holder, "ChalkThrowing", 1, Chalk("chalk"));
		// Raised (its center lifted 0.47), the hand's box stands before the teacher's face, across the
		// items thrown at him; lowered, it lets them pass above.
		GameObject hand = Weapon(holder, "HandBlock");
		hand.transform.localPosition = new Vector3(-0.3f, -0.47f, 0.18f);
		BoxCollider handBox = Add<BoxCollider>(hand);
		handBox.center = new Vector3(0, 0, 0.07f);
		handBox.size = new Vector3(1.6f, 0.6f, 0.2f);
		Add<blockAnimation>(hand);
		Thrower(holder, "DecadeStrafe", 10, Chalk("decadeChalk"));
		Thrower(holder, "DoubleStrafe", 2, Chalk("doubleChalk"));
		GameObject grenade = Thrower(holder, "EraserGrenade", 1, Projectile("eraser", false, (g, e) => { Add<eraser>(g).explosion = e; g.rigidbody.useGravity = true; }));
		Add<eraserGUI>(Make("eraserGUI", "Untagged", grenade));
		// Spread impact keeps the field's default number of throws.
		Thrower(holder, "SpreadImpact", 0, Chalk("spreadChalk"));

		GameObject rig = Make("cameraRig", "Untagged", teacher);
		Add<resetCamera>(rig);
		Add<cameraShake1>(rig).enabled = false;
		Add<cameraShake2>(rig).enabled = false;

		Add<BoxCollider>(teacher);
		if (tutorial) Add<tutTeacher>(teacher); else Add<teacher>(teacher);
		Add<MouseLook>(teacher).enabled = false;
		Add<skillGUI>(teacher).enabled = false;
		if (tutorial) Add<tutBonusGUI>(teacher); else Add<bonusGUI>(teacher);
	}

	static GameObject Weapon(GameObject holder, string name)
	{
		GameObject w = Make(name, "Untagged", holder);
		Add<Animation>(w);
		return w;
	}

	static GameObject Thrower(GameObject holder, string name, int throwNo, Rigidbody projectile)
	{
		GameObject w = Weapon(holder, name);
		Add<throwAnimation>(w);
		chalkThrow c = Add<chalkThrow>(w);
		if (throwNo > 0) c.throwNo = throwNo;
		c.projectile = projectile;
		return w;
	}

	// 4: the stage clear.
	static void StageClear()
	{
		GameObject g = Make("stageClear");
		Add<stageClear>(g);
		Add<AudioSource>(g);
	}

	// 3: the game over.
	static void GameOver()
	{
		Add<GameOverScript>(Make("gameOver"));
	}
}
