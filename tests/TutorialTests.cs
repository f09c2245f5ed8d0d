/*
 * Tests the classroom tutorial, level 5, reached from a new game through the menu. EnterTutorial
 * fixes the random seed and the static spawn queues so each test starts the same way. TeachUntil
 * answers the blackboard formula by clicking the symbols it needs. The tests move the dialog step
 * with clicks, keys and aimed throws, or set it directly, then check the step, the students and
 * the completion flags.
 */
using System;
using System.Globalization;
using UnityEngine;
using Xunit;

public class TutorialTests
{
	const string Click = "click 10 10", TutorialButton = "click 88 84", StartButton = "click 487 459", ReturnButton = "click 328 675";

	static int Dialog { get { return ((Tutorial)UnityEngine.Object.FindObjectOfType(typeof(Tutorial))).dialog; } }
	static tutFormulaInfo Formula { get { return GameObject.Find("formulaManager").GetComponent<tutFormulaInfo>(); } }

	// From the title's new game into the tutorial through the menu.
	static void EnterTutorial()
	{
		Play.NewGameInMenu();
		UnityEngine.Random.seed = 7;
		// These zQueue fields are static, so they would carry over from earlier tests unless reset
		// here.
		tutFormula.zQueue = tutHp.zQueue = tutSp.zQueue = 0;
		Play.Do(TutorialButton, StartButton, "wait 0.5");
		Assert.Equal(5, Application.loadedLevel);
	}

	// Clicks symbols the formula still needs, each as it shows, until done.
	static void TeachUntil(Func<bool> done)
	{
		// Runs at most 2000 rounds, each with no more than one click plus a 0.05 s wait.
		for (int i = 0; i < 2000 && !done(); i++)
		{
			foreach (tutFormula f in UnityEngine.Object.FindObjectsOfType(typeof(tutFormula)))
			{
				Vector2? p = Player.ClickPoint(f.collider);
				// The needed symbols come from formulaArrayCompleted, copied into a string array.
				// A symbol not in it gives −1 and is skipped, as is one with no click point.
				int slot = Array.IndexOf((string[])Formula.formulaArrayCompleted.ToBuiltin(typeof(string)), f.formulaCharVar);
				if (p == null || slot < 0) continue;
				Play.Do(string.Format(CultureInfo.InvariantCulture, "click {0} {1}", p.Value.x, p.Value.y));
				// Makes one click per round, so the next round rescans after the game has reacted.
				break;
			}
			Play.Do("wait 0.05");
		}
		Assert.True(done());
	}

	[Fact]
	public void U1_TheTutorialWalksItsStepsThenClearsAndUnlocksStage1()
	{
		EnterTutorial();
		Play.Do(Click, "wait 0.2", Click, "wait 0.2", Click, "wait 0.2", Click, "wait 0.2");
		TeachUntil(() => Dialog == 5);
		Play.Do("wait 1.2", Click, "wait 0.2", Click, "wait 0.2", "key a", "wait 1.2");
		Assert.True(GameObject.Find("teacher").GetComponent<tutTeacher>().onFire);
		Play.Do(Click, "wait 0.2", Click, "wait 0.2", "hold space 0.1", "wait 1.2", Click, "wait 0.2", Click, "wait 0.2", Click, "wait 0.2");
		Assert.Equal(17, Dialog);
		// Once the sleeper lies on his desk, at his head.
		Play.Do("wait 0.5");
		ClassroomTests.Aim(ClassroomTests.Head<gotHeadShotA>("normalAa").bounds.center);
		Play.Do(Click, "wait 2.5");
		Assert.False(GameObject.Find("normalAa").GetComponent<tutNormalStu>().sleeping);
		Play.Do(Click, "wait 0.2", Click, "wait 0.2");
		Assert.Equal(20, Dialog);
		ClassroomTests.Aim(ClassroomTests.Head<gotHeadShotMain>("fatboy").bounds.center);
		// Waits up to 10 s for a thrown item past z −2.3 before the right click blocks it.
		for (int i = 0; i < 200 && !(UnityEngine.Object.FindObjectOfType(typeof(item)) is item it && it.transform.position.z > -2.3f); i++) Play.Do("wait 0.05");
		Play.Do("rclick 640 360", "wait 0.5", Click, "wait 0.2", "key s", "wait 0.1", Click, "wait 0.2");
		Assert.Equal(24, Dialog);
		// Clicks every 1.1 s, up to ten times, until the step leaves 24.
		for (int i = 0; i < 10 && Dialog == 24; i++) Play.Do(Click, "wait 1.1");
		Play.Do("wait 1.2", Click, "wait 0.2", Click, "wait 0.2", "hold space 0.1", Click, "wait 0.2", Click, "wait 0.2");
		Assert.Equal(31, Dialog);
		// Level 4 follows the finished formula. Space and the return button then bring back the
		// menu, level 2.
		TeachUntil(() => Application.loadedLevel == 4);
		Play.Do("wait 1.1", "key space", "wait 0.1", ReturnButton, "wait 0.1");
		Assert.Equal(2, Application.loadedLevel);
		Assert.True(Play.Status.tutCompleted);
		Assert.True(Play.Drawn("Main_Stage1"));
	}

	[Fact]
	public void AStepThatWaitsForItsKeyOrActionDoesNotAdvanceOnAClick()
	{
		EnterTutorial();
		Tutorial tutorial = (Tutorial)UnityEngine.Object.FindObjectOfType(typeof(Tutorial));
		tutorial.dialog = 11;
		Play.Do(Click, "wait 0.2", Click, "wait 0.2");
		// Two clicks from step 11 only reach 12, since step 12 waits for its key. Holding space
		// passes it.
		Assert.Equal(12, Dialog);
		Play.Do("hold space 0.1", "wait 1.2", Click, "wait 0.2", Click, "wait 0.2", Click, "wait 0.2");
		Assert.Equal(17, Dialog);
		// Thrown straight ahead, the chalk misses the sleeper.
		Play.Do(Click, "wait 2.5");
		Assert.Equal(17, Dialog);
		Assert.True(GameObject.Find("normalAa").GetComponent<tutNormalStu>().sleeping);
	}

	[Fact]
	public void FinishingTheFormulaMarksTheTutorialCompletedAndClearsIsTut()
	{
		EnterTutorial();
		((Tutorial)UnityEngine.Object.FindObjectOfType(typeof(Tutorial))).dialog = 30;
		Assert.True(Play.Status.isTut);
		Play.Do(Click, "wait 0.2");
		TeachUntil(() => Application.loadedLevel == 4);
		Assert.True(Play.Status.tutCompleted);
		Assert.False(Play.Status.isTut);
	}

	[Fact]
	public void AStunOrHitLeavesFatboyThrowingAndTheSleeperAbleToSleep()
	{
		EnterTutorial();
		tutFatboy fat = GameObject.Find("fatboy").GetComponent<tutFatboy>();
		tutNormalStu stu = GameObject.Find("normalAa").GetComponent<tutNormalStu>();
		// Each of the two messages is sent with 1f to both students in turn.
		foreach (string message in new[] { "SendStun", "ApplyAnime" })
		{
			fat.SendMessage(message, 1f);
			stu.SendMessage(message, 1f);
			Assert.False(stu.sleeping || stu.gaming || stu.stuPlaying);
			// Started as step 20 starts it, the throw comes.
			Play.Do("wait 1.2");
			// Attack is started directly here, and 0.5 s later fatboy must be throwing.
			fat.StartCoroutine(fat.Attack());
			Play.Do("wait 0.5");
			Assert.True(fat.stuAttacking);
			Play.Do("wait 3.5");
		}
		// Started as step 11 starts it, the sleep comes.
		stu.StartCoroutine(stu.GetSleep());
		Assert.True(stu.sleeping);
	}

	[Fact]
	public void ClicksAfterTheFormulaIsDoneCountNoFurtherCompletion()
	{
		EnterTutorial();
		tutLvlMngr board = GameObject.Find("blackboard").GetComponent<tutLvlMngr>();
		foreach (string symbol in "One Pls One Eql Two One One One One One".Split(' '))
		{
			// The symbols go straight to the board's OnClickCharVar, 0.05 s apart. Clicks after
			// the formula is done must neither add a completion nor log an
			// IndexOutOfRangeException.
			board.SendMessage("OnClickCharVar", "formula_" + symbol);
			Play.Do("wait 0.05");
		}
		Assert.Equal(1, board.formulaCompleted);
		Assert.DoesNotContain(Engine.Log, line => line.StartsWith("IndexOutOfRangeException"));
	}
}
