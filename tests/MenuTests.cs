/*
 * Tests the menu scene, level 2, by clicking fixed screen points and reading the kept
 * StatusScript. It covers the tutorial pictures per tab, buying and equipping skills, the report,
 * saving and loading, starting stages and the typed cheat. Most tests begin from
 * Play.NewGameInMenu, a new game in a fresh data folder.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class MenuTests
{
	const string MainTab = "click 67 32", ShopTab = "click 190 32", StatusTab = "click 309 32", ReportTab = "click 429 32",
		Save = "click 79 459", Load = "click 171 459", StartStage = "click 487 459", Ok = "click 445 317",
		Tutorial = "click 88 84", Stage1 = "click 88 120", Yes = "click 388 331";

	/// <summary>
	/// Shop rows are 35.16 pixels apart from y 100, rounded to a whole pixel. For example, row 3
	/// gives 205.48, sent as "click 410 205".
	/// </summary>
	static string Details(int row) { return "click 410 " + (100 + 35.16 * row).ToString("0"); }
	static string Buy(int row) { return "click 483 " + (100 + 35.16 * row).ToString("0"); }
	/// <summary>
	/// The menu's AudioSource. Its oneShots hold the clips it played, such as "error".
	/// </summary>
	static AudioSource Sound { get { return GameObject.Find("menu").audio; } }

	[Fact]
	public void EachTabShowsItsTutorialPictureOnTheFirstVisitUntilAKey()
	{
		Play.Start();
		Play.Do("click 1045 376", "wait 0.5");
		Assert.True(Play.Drawn("mainTut"));
		Assert.True(Play.Drawn("\"Points: 500000\""));
		Play.Do(Play.CloseTutorial);
		// Closing the picture clears the tab's first-visit flag, which is why coming back to Main
		// later draws no picture.
		Assert.False(Play.Status.MainfirsStart);
		Assert.True(Play.Drawn("LW_Main"));
		Play.Do(ShopTab, "wait 0.5");
		Assert.True(Play.Drawn("shopTut"));
		Play.Do(Play.CloseTutorial, StatusTab, Play.CloseTutorial, ReportTab, Play.CloseTutorial);
		Assert.True(Play.Drawn("LW_Report"));
		Assert.False(Play.Status.ShopfirsStart || Play.Status.StatusfirsStart || Play.Status.ReportfirsStart);
		Play.Do(MainTab, "wait 0.1");
		Assert.False(Play.Drawn("mainTut"));
	}

	[Fact]
	public void BuyingMarksSoldTakesThePriceAndEquipsInTheFirstEmptySlot()
	{
		Play.NewGameInMenu();
		Play.Do(ShopTab, Play.CloseTutorial, Details(0), "wait 0.1");
		Assert.True(Play.Drawn("description_Double"));
		// Row 0 costs 5000 points (500000 down to 495000). It goes to inventory slot 0 and into
		// skill slot 1 as weapon 4.
		Play.Do(Buy(0), "wait 0.1");
		StatusScript s = Play.Status;
		Assert.True(s.skillIsSold[0]);
		Assert.Equal("skill_DoubleStrafe", s.ReturnInventoryItems(0));
		Assert.Equal(495000, s.points);
		Assert.Equal("skill_DoubleStrafe", s.ReturnSkillIndexItems(1));
		Assert.Equal(4, s.weaponArray[1]);
		Assert.True(Play.Drawn("skill_DoubleStrafe_sold"));
	}

	[Fact]
	public void WithoutEnoughPointsBuyingPlaysTheErrorAndChangesNothing()
	{
		Play.NewGameInMenu();
		// Leaves 4000 points, under the 5000 the first row costs, so the buy must fail.
		Play.Status.DeductPoints(496000);
		Play.Do(ShopTab, Play.CloseTutorial, Buy(0), "wait 0.1");
		Assert.Contains("error", Sound.oneShots);
		Assert.True(Play.Drawn("description_ErrorPic"));
		Assert.Equal(4000, Play.Status.points);
		Assert.False(Play.Status.skillIsSold[0]);
		Assert.Equal(0, Play.Status.ReturnInventoryLength());
	}

	[Fact]
	public void WithTheSlotsFullBuyingAsksAndYesEquipsThroughTheStatusTab()
	{
		Play.NewGameInMenu();
		// Three buys fill skill slots 1 to 3 without a question. The fourth finds no empty slot
		// and asks, leaving slot 3 as it was.
		Play.Do(ShopTab, Play.CloseTutorial, Buy(0), Buy(1), Buy(2), "wait 0.1");
		Assert.False(Play.Drawn("equipMessageGUI"));
		Play.Do(Buy(3), "wait 0.1");
		Assert.True(Play.Drawn("equipMessageGUI"));
		Assert.Equal("skill_MomentaryBlow", Play.Status.ReturnSkillIndexItems(3));
		Play.Do(Yes, Play.CloseTutorial);
		Assert.True(Play.Drawn("LW_Status"));
		// Slot 3, then the fourth inventory item: the eraser grenade.
		Play.Do("click 141 233", "click 483 409", "wait 0.1");
		Assert.Equal("skill_EraserGrenade", Play.Status.ReturnSkillIndexItems(3));
		Assert.Equal(5, Play.Status.weaponArray[3]);
	}

	[Fact]
	public void TheReportDescribesTheCharactersAndRevisionReplaysATutorial()
	{
		Play.NewGameInMenu();
		Play.Do(ReportTab, Play.CloseTutorial, "click 88 84", "click 70 116", "wait 0.1");
		Assert.True(Play.Drawn("Report_Description_Lucy"));
		Play.Do("click 70 158", "wait 0.1");
		Assert.True(Play.Drawn("Report_Description_Brock"));
		// The revision entry replays the shop's tutorial picture, and a key then closes it.
		Play.Do("click 193 84", "click 102 169", "wait 0.5");
		Assert.True(Play.Drawn("shopTut"));
		Play.Do(Play.CloseTutorial);
		Assert.False(Play.Drawn("shopTut"));
	}

	[Fact]
	public void SaveWritesTheFileAndLoadFromTheMenuReadsItBack()
	{
		Play.NewGameInMenu();
		Play.Do(Save, "wait 0.1");
		Assert.True(File.Exists(Path.Combine(Play.DataPath, "Save.kfs")));
		Assert.True(Play.Drawn("gameSavedGUI"));
		// The buy after saving is undone by the load: points, the sold flag, slot 1 and the shop's
		// first-visit flag all return to their saved values.
		Play.Do(Ok, ShopTab, Play.CloseTutorial, Buy(0), MainTab, "wait 0.1", Load, "wait 1.1");
		Assert.True(Play.Logged("Game loaded."));
		Assert.Equal(500000, Play.Status.points);
		Assert.False(Play.Status.skillIsSold[0]);
		Assert.Equal("none", Play.Status.ReturnSkillIndexItems(1));
		Assert.True(Play.Status.ShopfirsStart);
	}

	[Fact]
	public void LoadFromTheMenuWithNoFileShowsTheMessage()
	{
		Play.NewGameInMenu();
		Play.Do(Load, "wait 0.1");
		Assert.True(Play.Logged("File not found."));
		Assert.True(Play.Drawn("noFileGUI"));
		Play.Do(Ok, "wait 0.1");
		Assert.False(Play.Drawn("noFileGUI"));
	}

	[Fact]
	public void ASaveLoadsFromTheTitleWithEveryStageFlag()
	{
		Play.NewGameInMenu();
		StatusScript s = Play.Status;
		// Flags set in memory reach the save file. Restarting with keepData returns to the title
		// with the same folder, where the load button reads it.
		s.tutCompleted = s.stage1Completed = s.stage2Completed = s.stage3Completed = s.stage4Completed = s.stage5Completed = true;
		Play.Do(ShopTab, Play.CloseTutorial, Buy(0), MainTab, "wait 0.1", Save, "wait 0.1");
		Play.Start(0, keepData: true);
		Play.Do("click 973 457", "wait 0.5");
		// Half a second after the click the title is still shown, and the menu has loaded by 1.1
		// s.
		Assert.Equal(0, Application.loadedLevel);
		Play.Do("wait 0.6");
		Assert.Equal(2, Application.loadedLevel);
		s = Play.Status;
		Assert.True(s.tutCompleted && s.stage1Completed && s.stage3Completed && s.stage4Completed && s.stage5Completed);
		Assert.Equal(495000, s.points);
		Assert.True(s.skillIsSold[0]);
		Assert.Equal("skill_DoubleStrafe", s.ReturnInventoryItems(0));
		Assert.Equal("skill_DoubleStrafe", s.ReturnSkillIndexItems(1));
		Assert.False(s.MainfirsStart || s.ShopfirsStart);
		Play.Do("wait 0.1");
		Assert.True(Play.Drawn("Main_Stage5"));
	}

	[Fact]
	public void StartingTheChosenStageAdvancesTheStageStoresTheChoiceAndArmsTheEquippedSkills()
	{
		Play.NewGameInMenu();
		Play.Status.tutCompleted = true;
		Play.Do(ShopTab, Play.CloseTutorial, Buy(0), MainTab, "wait 0.1", Stage1, StartStage);
		Assert.Equal(1, Application.loadedLevel);
		Assert.Equal(1, Play.Status.currentStage);
		Assert.Equal(1, Play.Status.stageChosen);
		Play.Do("wait 0.2", "key space", "key s", "wait 0.1");
		changeWeapon weapons = GameObject.Find("teacher").GetComponentInChildren<changeWeapon>();
		// Slot 0 holds weapon 1 and slot 1 the bought weapon 4, while −1 marks an empty slot.
		Assert.Equal(new[] { 1, 4, -1, -1 }, weapons.weaponList);
		Assert.Equal(4, weapons.selectedWeapon);
	}

	[Fact]
	public void ALockedStageCannotBeStartedButTheTutorialAlwaysCan()
	{
		Play.NewGameInMenu();
		// Without tutCompleted the start button does nothing: the menu stays and currentStage
		// stays 0.
		Play.Do(Stage1, StartStage, "wait 0.1");
		Assert.Equal(2, Application.loadedLevel);
		Assert.Equal(0, Play.Status.currentStage);
		Play.Do(Tutorial, StartStage);
		Assert.Equal(5, Application.loadedLevel);
		Assert.Equal(0, Play.Status.stageChosen);
		Assert.True(Play.Status.isTut);
	}

	[Fact]
	public void TypingAddpointAddsPointsAndEscapeClearsTheTyping()
	{
		Play.NewGameInMenu();
		Play.Do("type addpoint", "wait 0.1");
		Assert.Equal(600000, Play.Status.points);
		// Escape clears what was typed, so "addp" and "oint" never form the word, and the points
		// stay at 600000.
		Play.Do("type addp", "key escape", "type oint", "wait 0.1");
		Assert.Equal(600000, Play.Status.points);
	}
}
