/*
 * Tests the title scene, level 0. A new game loads the menu with a Status object, and a failed
 * load shows a message that blocks the buttons until OK. A cut save leaves nothing behind, the
 * credits step through two pages, and exit ends Program.Main.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class TitleTests
{
	const string StartButton = "click 1045 376", LoadButton = "click 973 457", CreditButton = "click 1027 538",
		ExitButton = "click 973 619", OkButton = "click 569 406";

	[Fact]
	public void NewGameMakesTheKeptStatusAndLoadsTheMenu()
	{
		Play.Start();
		Play.Do(StartButton);
		Assert.Equal(2, Application.loadedLevel);
		Assert.NotNull(Play.Status);
		Assert.Equal(500000, Play.Status.points);
		Assert.True(Play.Status.MainfirsStart);
	}

	/// <summary>
	/// Runs once with no save file and once with a file that is not a save. Both must give the same
	/// message.
	/// </summary>
	[Theory]
	[InlineData(null)]
	[InlineData("not a save")]
	public void LoadWithoutAGoodSaveShowsTheMessageAndBlocksTheButtonsUntilOk(string save)
	{
		Play.Start();
		if (save != null) File.WriteAllText(Path.Combine(Play.DataPath, "Save.kfs"), save);
		Play.Do(LoadButton);
		Assert.True(Play.Logged("File not found."));
		Assert.True(Play.Drawn("noFileGUI"));
		// While the message is up the start button is ignored, so the title is still level 0 after
		// 1.5 s.
		Play.Do(StartButton, "wait 1.5");
		Assert.Equal(0, Application.loadedLevel);
		Play.Do(OkButton, "wait 0.1");
		Assert.False(Play.Drawn("noFileGUI"));
		Play.Do(StartButton);
		Assert.Equal(2, Application.loadedLevel);
	}

	[Fact]
	public void ABrokenSaveLeavesNoStatusBehindForTheNewGame()
	{
		Play.NewGameInMenu();
		Play.Status.tutCompleted = Play.Status.stage1Completed = true;
		// Shop, buy Double Strafe, back to Main, save.
		Play.Do("click 190 32", Play.CloseTutorial, "click 483 100", "click 67 32", "wait 0.1", "click 79 459", "wait 0.1");
		// The save's first 17 fields: flags, slots and inventory are read, then the load breaks.
		string save = Path.Combine(Play.DataPath, "Save.kfs");
		// Keeps only the first 17 space-separated fields of the save, joined back with spaces.
		File.WriteAllText(save, string.Join(" ", File.ReadAllText(save).Split(' '), 0, 17));
		Play.Start(0, keepData: true);
		Play.Do(LoadButton, OkButton, "wait 0.1", StartButton);
		Assert.Equal(2, Application.loadedLevel);
		Assert.False(Play.Status.tutCompleted || Play.Status.stage1Completed);
		Assert.Equal(0, Play.Status.ReturnInventoryLength());
	}

	[Fact]
	public void CreditsFadeInThenAKeyShowsTheSourcesAndAnotherClosesThem()
	{
		Play.Start();
		Play.Do(CreditButton, "key space");
		Assert.True(Play.Drawn("credit"));
		Assert.False(Play.Drawn("sources"));
		Play.Do("wait 1.1", "key space", "wait 0.1");
		Assert.True(Play.Drawn("sources"));
		Assert.False(Play.Drawn("credit"));
		Play.Do("wait 1.1", "key space", "wait 0.1");
		Assert.False(Play.Drawn("sources"));
	}

	[Fact]
	public void ExitEndsTheProgram()
	{
		Play.Start();
		string commands = Path.Combine(Play.DataPath, "commands.txt");
		File.WriteAllLines(commands, new[] { ExitButton, StartButton });
		// The commands come from the file, exit first and then start. Main returns 0 and the level
		// stays 0, so the start after the exit had no effect.
		Assert.Equal(0, Program.Main(new[] { "--data", Play.DataPath, commands }));
		Assert.True(Engine.QuitRequested);
		Assert.Equal(0, Application.loadedLevel);
	}
}
