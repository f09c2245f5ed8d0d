/*
 * Drives the game through scripted clicks, keys and waits sent to Play, then asserts on the board
 * (LevelMngr), the teacher, the shared Status and the stage clear screen. EnterStage builds each
 * test's start from a new game: it resets the random seed and the symbol queues, marks earlier
 * stages done, equips skills, then picks the stage in the menu. Symbols are found as FormulaChar
 * objects and clicked at the screen point Player.ClickPoint reports, so only visible, uncovered
 * symbols get clicked. ClearWith skips play and feeds results straight into pointAddUp before
 * loading the stage clear scene.
 */
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using Xunit;

public class StageTests
{
	/// <summary>
	/// Screen point of the stage clear button that leads back to the menu, which is scene 2.
	/// </summary>
	const string ReturnButton = "click 328 675";

	// From the title's new game into a stage through the menu, with the stages before it done and
	// the skills, if given, equipped in slots 1-4.
	internal static void EnterStage(int stage, int scene, params string[] skills)
	{
		Play.NewGameInMenu();
		// A fixed seed together with zeroed queues makes symbol spawns repeat, so the combo and
		// point totals the tests assert come out the same each run.
		UnityEngine.Random.seed = 7;
		FormulaChar.zQueue = FormulaBonusHP.zQueue = FormulaBonusSP.zQueue = 0;
		StatusScript s = Play.Status;
		s.tutCompleted = s.stage1Completed = s.stage2Completed = true;
		// For stage 3 this is false, so exactly the stages before the chosen one count as done.
		s.stage3Completed = stage > 3;
		s.stage4Completed = stage > 4;
		for (int i = 0; i < skills.Length; i++) s.AddSkillSlot(skills[i], i);
		// Menu rows are 24.6 pixels apart from y 120, so stage 3 clicks at 120 + 49.2 = 169.2,
		// formatted as "169".
		Play.Do("wait 0.1", "click 88 " + (120 + 24.6 * (stage - 1)).ToString("0"), "click 487 459", "wait 0.1");
		Assert.Equal(scene, Application.loadedLevel);
	}

	static LevelMngr Board { get { return (LevelMngr)UnityEngine.Object.FindObjectOfType(typeof(LevelMngr)); } }
	internal static teacher Teacher { get { return (teacher)UnityEngine.Object.FindObjectOfType(typeof(teacher)); } }
	/// <summary>
	/// The board returns a UnityScript Array, converted here to string[]; a symbol already filled
	/// in is listed with the suffix _C.
	/// </summary>
	static string[] Formula { get { return (string[])Board.GetFormulaArray().ToBuiltin(typeof(string)); } }
	static bool Needed(string v) { return Formula.Contains(v); }
	static bool Done(string v) { return Formula.Contains(v + "_C"); }

	// Clicks the object where the enabled camera shows it, if nothing nearer covers it.
	static bool Click(Component target)
	{
		Vector2? p = Player.ClickPoint(target.collider);
		if (p == null) return false;
		Play.Do(string.Format(CultureInfo.InvariantCulture, "click {0} {1}", p.Value.x, p.Value.y));
		return true;
	}

	// Clicks one symbol that `wanted` picks, waiting for one to show; returns its name.
	static string ClickSymbol(Func<string, bool> wanted)
	{
		// Up to 2000 rounds of 0.05 s waits, about 100 s of game time, before giving up.
		for (int i = 0; i < 2000; i++)
		{
			foreach (FormulaChar f in UnityEngine.Object.FindObjectsOfType(typeof(FormulaChar)))
				if (wanted(f.formulaCharVar) && Click(f)) return f.formulaCharVar;
			Play.Do("wait 0.05");
		}
		throw new Exception("no symbol to click");
	}

	/// <summary>
	/// Checks done before every click and has no bound, so a condition that never holds keeps it
	/// clicking.
	/// </summary>
	static void ClickNeededUntil(Func<bool> done)
	{
		while (!done()) ClickSymbol(Needed);
	}

	static void FillFireBar()
	{
		EnterStage(2, 6);
		// Stays in scene 6, so filling the bar never clears the stage.
		ClickNeededUntil(() => Board.bonusBar >= Board.maxBonus);
		Assert.Equal(6, Application.loadedLevel);
	}

	static void ClearStage1()
	{
		EnterStage(1, 1);
		ClickNeededUntil(() => Application.loadedLevel != 1);
	}

	[Fact]
	public void S1_ClickingSymbolsFillsTheFormulaRaisesComboAndPointsAndClearsIt()
	{
		EnterStage(1, 1);
		Assert.True(Play.Drawn("\"Progress: 0/2\""));
		string first = ClickSymbol(Needed);
		Assert.True(Play.Drawn(first + "_C"));
		Assert.Equal(1, Board.combo);
		Assert.Equal(100, Board.points);
		ClickNeededUntil(() => Board.formulaCompleted == 1);
		// Each click adds 100 times the combo after it, so five clicks give 100+200+300+400+500 =
		// 1500.
		Assert.Equal(5, Board.combo);
		Assert.Equal(1500, Board.points);
		Assert.NotNull(GameObject.Find("equationClear(Clone)"));
		Play.Do("wait 1.1");
		Assert.True(Play.Drawn("\"Progress: 1/2\""));
		Assert.Null(GameObject.Find("equationClear(Clone)"));
	}

	[Fact]
	public void S2_AFullFireBarLetsFStartPassionForTenSecondsAndItsHpSymbolHeals()
	{
		FillFireBar();
		Play.Do("wait 0.5");
		Assert.True(Play.Drawn("flameClickTexture") || Play.Drawn("flameClickFlash"));
		Play.Do("key f", "wait 0.05");
		Assert.True(Teacher.onFire && Board.passionEvent && Board.bonusEvent);
		Assert.Equal(0, Board.bonusBar);
		var hp = (FormulaBonusHP)UnityEngine.Object.FindObjectOfType(typeof(FormulaBonusHP));
		// Tries for up to 200 × 0.05 = 10 s while the HP symbol is hidden or covered.
		for (int i = 0; i < 200 && !Click(hp); i++) Play.Do("wait 0.05");
		Assert.True(Play.Logged("hp added"));
		// Passion lasts ten seconds, so after this wait every bonus flag is off again.
		Play.Do("wait 10");
		Assert.False(Teacher.onFire || Board.passionEvent || Board.pointBonusEvent);
	}

	[Fact]
	public void S3_SpaceTurnsToTheClassroomAndBack()
	{
		EnterStage(1, 1);
		teacher t = Teacher;
		Play.Do("key space", "wait 0.2");
		Assert.True(((Behaviour)t.GetComponent("MouseLook")).enabled && ((Behaviour)t.GetComponent("skillGUI")).enabled);
		Assert.False(((Behaviour)t.GetComponent("bonusGUI")).enabled);
		Assert.Equal(t.GetComponentInChildren<Camera>(), Camera.main);
		Assert.True(t.GetComponentInChildren<changeWeapon>().enabled);
		// While facing the classroom the board's controlSpeed is 0, and the symbol count stays
		// unchanged through the later one-second wait.
		Assert.Equal(0, Board.controlSpeed);
		Assert.True(Play.Drawn("skill_ChalkThrowing") && Play.Drawn("\"A\"") && Play.Drawn("emptySlot"));
		int symbols = Board.charAmount;
		float yaw = t.transform.eulerAngles.y;
		Play.Do("look 2 0", "key a", "wait 1");
		// A look of 2 turns the teacher 30 degrees, compared to two decimal places.
		Assert.Equal(yaw + 30, t.transform.eulerAngles.y, 2);
		// Key a selects slot 1.
		Assert.Equal(1, t.GetComponentInChildren<changeWeapon>().selectedWeapon);
		Assert.True(Play.Drawn("selectedSlot"));
		Assert.Equal(symbols, Board.charAmount);
		Play.Do("key space", "wait 0.1");
		Assert.False(((Behaviour)t.GetComponent("MouseLook")).enabled || ((Behaviour)t.GetComponent("skillGUI")).enabled);
		Assert.True(((Behaviour)t.GetComponent("bonusGUI")).enabled);
		Assert.Null(Camera.main);
		Assert.Equal(1, Board.controlSpeed);
		Assert.False(Play.Drawn("skill_ChalkThrowing"));
	}

	[Fact]
	public void S7_TheRequiredFormulasDoneSendTheResultsToTheStageClear()
	{
		ClearStage1();
		Assert.Equal(4, Application.loadedLevel);
		Assert.True(Play.Status.stage1Completed);
		var results = GameObject.Find("pointAddUp").GetComponent<PointAddUp>();
		Assert.Equal(10, results.maxCombo);
		// The combo carries over into the second formula, so its clicks at combos 6 to 10 add 4000
		// to the first formula's 1500.
		Assert.Equal(5500, results.points);
		Assert.Equal(500, results.maxDignity);
	}

	[Fact]
	public void C1_StageClearCountsUpCreditsThePointsAndReturnsToTheMenu()
	{
		ClearStage1();
		Play.Do("wait 0.1");
		var clear = GameObject.Find("stageClear").GetComponent<stageClear>();
		// The stage clear has already credited its rounded total on top of the 500000 that Status
		// holds after the new game.
		Assert.Equal(500000 + (long)Math.Round(clear.totalScore), Play.Status.points);
		Assert.Null(GameObject.Find("pointAddUp"));
		Play.Do("wait 1.1");
		Assert.True(Play.Drawn("\"HIGHEST COMBO: 10\""));
		// After 1.1 s the score count-up is still below its 5500 target; space then shows the
		// final figures.
		Assert.True(clear.scoresCount < 5500);
		Play.Do("key space", "wait 0.1");
		Assert.True(Play.Drawn("\"TOTAL SCORES: 5500\"") && Play.Drawn("\"" + (long)clear.totalScore + "\""));
		Play.Do(ReturnButton, "wait 0.1");
		Assert.Equal(2, Application.loadedLevel);
		Assert.Equal(2, Play.Status.currentStage);
		Assert.True(Play.Status.stage1Completed);
	}

	[Fact]
	public void S9_MusicFollowsTheMood()
	{
		EnterStage(3, 7);
		AudioSource music = GameObject.Find("music").audio;
		Assert.Equal("normalMode", music.clip.name);
		ClickNeededUntil(() => Board.bonusBar >= Board.maxBonus);
		Play.Do("key s", "wait 0.1");
		Assert.Equal("bonusMode", music.clip.name);
		// Key s starts bonus mode, which raises the board's symbol limit to 25.
		Assert.Equal(25, Board.charAmountLimit);
		Play.Do("wait 10");
		Assert.Equal("normalMode", music.clip.name);
		while (!Teacher.anyAngry) Play.Do("wait 0.5");
		Assert.Equal("stuAtkMode", music.clip.name);
		Assert.True(music.isPlaying);
	}

	[Fact]
	public void ASymbolTheFormulaNoLongerNeedsBreaksTheCombo()
	{
		EnterStage(1, 1);
		ClickSymbol(Needed);
		ClickSymbol(Needed);
		Assert.Equal(2, Board.combo);
		int points = Board.points;
		ClickSymbol(Done);
		Assert.Equal(0, Board.combo);
		Assert.Equal(0, Board.bonusCombo);
		// The combo and the bonus combo reset, yet the click still adds 100 points.
		Assert.Equal(points + 100, Board.points);
	}

	[Fact]
	public void ThePointBonusDoublesThePoints()
	{
		FillFireBar();
		Play.Do("key a");
		Assert.Equal(2, Board.pointBonus);
		int points = Board.points;
		ClickSymbol(Needed);
		Assert.Equal(points + 100 * Board.combo * 2, Board.points);
	}

	[Fact]
	public void ACompletedFormulaIsNotPickedAgain()
	{
		EnterStage(2, 6);
		var done = new System.Collections.Generic.List<int>();
		while (done.Count < 2)
		{
			int current = Board.formulaNumber;
			// formulaCompleted rises by one per finished formula, so each pass finishes exactly
			// one more.
			ClickNeededUntil(() => Board.formulaCompleted > done.Count);
			done.Add(current);
			Play.Do("wait 0.05");
			// After a short wait the next formula must be one not yet finished, and the board must
			// report every finished one as cleared.
			Assert.DoesNotContain(Board.formulaNumber, done);
			Assert.True(done.All(Board.checkClearedFormulaNum));
		}
	}

	// The stage clear, after a stage of that number sent these results.
	static stageClear ClearWith(int stage, float dignity, float maxDignity)
	{
		EnterStage(1, 1);
		PointAddUp results = GameObject.Find("pointAddUp").GetComponent<PointAddUp>();
		// Stage 1 serves only to load the pointAddUp object; these values replace any real results
		// before scene 4 loads.
		results.sendCombo(50);
		results.sendPoints(2000);
		results.sendDig(dignity);
		results.sendMaxDig(maxDignity);
		results.sendTime(10.6f);
		// The selected stage decides the divisor of the clear bonus, 4 for stage 0 and 2
		// otherwise.
		Play.Status.ChangeStgSelected(stage);
		Application.LoadLevel(4);
		Play.Do("wait 0.1");
		return GameObject.Find("stageClear").GetComponent<stageClear>();
	}

	[Theory]
	[InlineData(0, 1575)]
	[InlineData(1, 3150)]
	public void TheStageClearBonusQuartersForTheTutorialAndHalvesOtherwise(int stage, int total)
	{
		// (combo % of the points + dignity bonus + 30 a second) / 4 or 2: (1000 + 5000 + 300) / …
		Assert.Equal(total, ClearWith(stage, 250, 500).totalScore);
		Assert.Equal(500000 + total, Play.Status.points);
	}

	[Fact]
	public void AFractionalDignityBonusStillEndsItsCountAndTheTimeBonusFollows()
	{
		// A dignity of 100 of 300 gives a bonus that is not a whole number, which the count-up
		// must still finish.
		stageClear clear = ClearWith(1, 100, 300);
		Play.Do("wait 1", "key space", "wait 0.1");
		Assert.True(clear.dignityCountFinish && clear.timeCountFinish);
		// 10.6 s counts as 10 whole seconds at 30 each.
		Assert.Equal(300, clear.timeCount);
	}
}
