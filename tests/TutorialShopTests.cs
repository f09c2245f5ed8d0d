/*
 * Tests the shop tutorial scene, level 10, whose walk moves one step per click. It shows a skill's
 * details, buys and equips the double strafe, visits each page, then loads the classroom tutorial,
 * level 5.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class TutorialShopTests
{
	const string MainTab = "click 67 32", StatusTab = "click 390 40";

	// Clicks where no menu button is, each moving the walk one step.
	static string Steps(int n) { return string.Join("\n", Enumerable.Repeat("click 1100 100\nwait 0.2", n)); }
	/// <summary>
	/// Found by the name "Status", unlike Play.Status, which looks for "Status(Clone)".
	/// </summary>
	static StatusScript Status { get { return GameObject.Find("Status").GetComponent<StatusScript>(); } }

	[Fact]
	public void TheWalkShowsTheDetailsBuysAndEquipsDoubleStrafeThenStartsTheClassroomTutorial()
	{
		Play.Start(10);
		Play.Do(Steps(12));
		Assert.True(Play.Drawn("LW_Shop") && Play.Drawn("description_Double"));
		Play.Do(Steps(2));
		Assert.Equal(495000, Status.points);
		Assert.True(Status.skillIsSold[0]);
		Assert.Equal("skill_DoubleStrafe", Status.ReturnInventoryItems(0));
		Play.Do(Steps(7));
		Assert.True(Play.Drawn("LW_Status"));
		Assert.Equal("skill_DoubleStrafe", Status.ReturnSkillIndexItems(1));
		Assert.Equal(4, Status.weaponArray[1]);
		Play.Do(Steps(1));
		Assert.True(Play.Drawn("LW_Report"));
		Play.Do(Steps(3), "wait 2.5");
		// 2.5 s after the last step the scene is still level 10, and level 5 loads within 0.5 s
		// more.
		Assert.Equal(10, Application.loadedLevel);
		Play.Do("wait 0.5");
		Assert.Equal(5, Application.loadedLevel);
	}

	[Fact]
	public void ATabSwitchesThePageUnlessTheStepHoldsItsOwn()
	{
		Play.Start(10);
		// Step 7 holds the shop page; step 8 lets the tabs work.
		Play.Do(Steps(7), MainTab, "wait 0.2");
		Assert.True(Play.Drawn("LW_Shop"));
		Play.Do(StatusTab, "wait 0.2");
		Assert.True(Play.Drawn("LW_Status"));
		// The two tab clicks also moved the walk on, from step 7 to 9.
		Assert.Equal(9, GameObject.Find("tutorialShop").GetComponent<TutorialShop>().dialog);
	}
}
