// One test a job of the menu and game scenes, run through the console host as a user would; then the rules they rest on.
// The game keeps static state, so every test starts as a fresh install and the tests of this one class run one at a time.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Each test drives a Host with text commands and checks the records it returns: sounds played,
/// addresses opened, levels loaded, then the texts drawn in the last frame.
/// </summary>
public class JobTests {
	/// <summary>
	/// The English main menu as Host.Run lists it; after a click the first record is the click
	/// sound, so tests skip it.
	/// </summary>
	private static readonly string[] menu = { "[PLAY]", "[RECORDS]", "[SETTINGS]", "[EXIT]" };

	/// <summary>
	/// Wipes the settings file and resets the static Global fields the tests touch before the Host
	/// constructor runs the menu's Start.
	/// </summary>
	private static Host FreshInstall() {
		PlayerPrefs.DeleteAll();
		Global.ban = false;
		Global.Score = 0;
		Global.sideCube = Global.Cube.front;
		return new Host();
	}

	/// <summary>
	/// Runs the commands in order and returns only the records of the last one.
	/// </summary>
	private static List<string> Play(Host host, params string[] commands) {
		List<string> screen = null;
		foreach (string c in commands)
			screen = host.Run(c);
		return screen;
	}

	[Fact]
	public void Start_UsesStoredSettings() {
		// wait 0.02 gives Math.Round(0.02 / 0.01) - 1 = 1 frame in Run's loop, then one more that
		// draws the screen.
		Assert.Equal(menu, FreshInstall().Run("wait 0.02"));
		Assert.True(Global.sound);
		Assert.Equal(0, Global.BestScore);
		PlayerPrefs.SetInt("sound", 0);
		PlayerPrefs.SetString("language", "russian");
		// The best score is stored coded by DataControl.CodingInt, not as plain digits.
		PlayerPrefs.SetString("b", DataControl.CodingInt(40));
		PlayerPrefs.SetInt("comment", 1);
		// A second Host runs the menu's Start again, which is expected to pick up the values
		// stored above.
		Assert.Contains("[ИГРАТЬ]", new Host().Run("wait 0.02"));
		Assert.False(Global.sound);
		Assert.Equal(40, Global.BestScore);
		Assert.True(Global.comment);
		// A stored best of 40 must not set the ban; BlockedSave_ShowsOnlyExit expects a best of 3
		// to set it.
		Assert.False(Global.ban);
	}

	[Fact]
	public void Play_RestoresSavedBoxAndLoadsGame() {
		Host host = FreshInstall();
		Box.setCube(8, 1, 2, 3);
		Global.Score = 16;
		DataControl.SaveBox();
		// The save is made, then the memory is cleared, so the values seen after PLAY can only
		// come from the save.
		Box.setCube(0, 1, 2, 3);
		Global.Score = 0;
		List<string> screen = host.Run("click PLAY");
		// Records keep Frame's order: the click sound of the menu frame, the level load at its
		// end, then the game scene's first drawn text.
		Assert.Equal(new[] { "played click", "loaded level 1", "SCORE: 16" }, screen.Take(3));
		Assert.Equal(8, Box.getCube(1, 2, 3));
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void Records_AsksTheLeaderboard() {
		Assert.Contains("leaderboard shown", FreshInstall().Run("click RECORDS"));
	}

	[Fact]
	public void Sound_ButtonNamesTheActionAndIsStored() {
		Host host = FreshInstall();
		// The button names the action it would take, so with sound on it reads TURN OFF SOUND.
		Assert.Contains("[TURN OFF SOUND]", host.Run("click SETTINGS"));
		Assert.Contains("[ENABLE SOUND]", host.Run("click TURN OFF SOUND"));
		Assert.False(Global.sound);
		// The default given is the opposite of the expected value, so the check fails if nothing
		// was stored.
		Assert.Equal(0, PlayerPrefs.GetInt("sound", 1));
		Assert.Contains("[TURN OFF SOUND]", host.Run("click ENABLE SOUND"));
		Assert.True(Global.sound);
		Assert.Equal(1, PlayerPrefs.GetInt("sound", 0));
		// BACK plays the click sound since sound is on again, hence Skip(1).
		Assert.Equal(menu, host.Run("click BACK").Skip(1));
	}

	[Fact]
	public void Language_ChangesEveryLabelAndIsKept() {
		List<string> screen = Play(FreshInstall(), "click SETTINGS", "click LANGUAGE", "click RUSSIAN");
		Assert.Equal(new[] { "played click", "[ВЫКЛЮЧИТЬ ЗВУК]", "[ЯЗЫК]", "[НАЗАД]" }, screen);
		Assert.Equal("russian", PlayerPrefs.GetString("language", ""));
		// A new Host reads the stored language, so the Russian labels must be clicked to switch
		// back.
		screen = Play(new Host(), "click ПАРАМЕТРЫ", "click ЯЗЫК", "click АНГЛИЙСКИЙ", "click BACK");
		Assert.Equal(menu, screen.Skip(1));
	}

	[Fact]
	public void Quit_AsksFirst() {
		Host host = FreshInstall();
		Assert.Equal(new[] { "played click", "ARE YOU SURE, YOU WANT TO QUIT?", "[YES!]", "[NO]" }, host.Run("click EXIT"));
		Assert.Equal(menu, host.Run("click NO").Skip(1));
		host.Run("click EXIT");
		// The frame that asks to quit still records its click sound; Run then runs no more frames
		// and ends with quit instead of a screen.
		Assert.Equal(new[] { "played click", "quit" }, host.Run("click YES!"));
	}

	[Fact]
	public void BlockedSave_ShowsOnlyExit() {
		FreshInstall();
		PlayerPrefs.SetString("b", DataControl.CodingInt(3));
		Host host = new Host();
		// No click sound and no level load are recorded: the click finds no PLAY button, and only
		// the message and EXIT are drawn.
		Assert.Equal(new[] { "YOU ARE BLOCKED!", "[EXIT]" }, host.Run("click PLAY"));
		// Here EXIT quits at once, with no confirmation and no sound.
		Assert.Equal(new[] { "quit" }, host.Run("click EXIT"));
	}

	[Fact]
	public void ClickSound_PlaysOnlyWhileSoundIsOn() {
		Host host = FreshInstall();
		Assert.Equal("played click", host.Run("click SETTINGS")[0]);
		// Turning sound off is expected to silence the very click that does it.
		Assert.DoesNotContain("played click", host.Run("click TURN OFF SOUND"));
		Assert.DoesNotContain("played click", host.Run("click BACK"));
	}

	[Fact]
	public void GameScreen_ShowsScoreBestAndButtons() {
		FreshInstall();
		PlayerPrefs.SetString("b", DataControl.CodingInt(8));
		List<string> screen = new Host().Run("click PLAY");
		// Skip(2) drops the click sound and level load records.
		Assert.Equal(new[] { "SCORE: 0", "BEST: 8", "[RESTART]", "[EXIT TO MENU]", "side in view: front" }, screen.Skip(2));
	}

	[Fact]
	public void Restart_ClearsScoreAndBoxButKeepsBest() {
		Host host = FreshInstall();
		host.Run("click PLAY");
		Box.setCube(4, 3, 0, 2);
		// A score of 12 above the best of 0 is expected to raise the best, as BEST: 12 shows after
		// the restart.
		Global.Score = 12;
		List<string> screen = host.Run("click RESTART");
		// RESTART reloads level 1 with no click sound record, and the cell set above is cleared.
		Assert.Equal(new[] { "loaded level 1", "SCORE: 0", "BEST: 12" }, screen.Take(3));
		Assert.Equal(0, Box.getCube(3, 0, 2));
	}

	[Fact]
	public void ExitToMenu_SavesAndAsksForReviewUntilStoreOpened() {
		Host host = FreshInstall();
		host.Run("click PLAY");
		Box.setCube(2, 0, 0, 0);
		Global.Score = 4;
		List<string> screen = host.Run("click EXIT TO MENU");
		Assert.Equal(new[] { "PLEASE LEAVE A COMMENT ABOUT OUR GAME! YOUR OPINION COUNTS", "[TRANSITION IN GOOGLE PLAY]", "[SKIP]" }, screen.Take(3));
		// The save starts with score 4 coded as #, then cell 0,0,0 holding 2 and empty cell 0,0,1,
		// coded as in SaveFormat_CodesDigitsInScoreThenABVOrder.
		Assert.StartsWith("# * ^ ", PlayerPrefs.GetString("box", ""));
		Assert.Equal(menu, host.Run("click SKIP").Skip(1));
		// SKIP stores nothing, so the request comes back on the next exit.
		Assert.Contains("[SKIP]", Play(host, "click PLAY", "click EXIT TO MENU"));
		screen = host.Run("click TRANSITION IN GOOGLE PLAY");
		Assert.Contains("opened https://play.google.com/store/apps/details?id=com.GarvoTra.TwoInTheTwelfth", screen);
		// Opening the store page stores comment as 1.
		Assert.Equal(1, PlayerPrefs.GetInt("comment", 0));
		// Once comment is stored, leaving the game goes straight back to the menu.
		Assert.Equal(menu, Play(host, "click PLAY", "click EXIT TO MENU").Skip(1));
	}

	[Fact]
	public void Swipe_TurnsTheViewOncePerOffSet() {
		Host host = FreshInstall();
		host.Run("click PLAY");
		Assert.Contains("side in view: up", host.Run("key W"));
		// A second key right after a turn does not turn the view, so the later steps wait 2
		// seconds before each turn.
		Assert.Contains("side in view: up", host.Run("key D"));
		// touch takes x, y, dx, dy: a drag of dx -80 from x 50 turns the view from up to right.
		Assert.Contains("side in view: right", Play(host, "wait 2", "touch 50 300 -80 0"));
		// The same drag started at x 500, after the same wait, is expected to leave the view at
		// right.
		Assert.Contains("side in view: right", Play(host, "wait 2", "touch 500 300 -80 0"));
	}

	[Fact]
	public void Swipe_FromBackLeftAndRightAreMirrored() {
		Host host = FreshInstall();
		host.Run("click PLAY");
		// Two S presses 2 seconds apart take the view from front to back.
		Assert.Contains("side in view: back", Play(host, "key S", "wait 2", "key S"));
		// From back, D is expected to bring left into view.
		Assert.Contains("side in view: left", Play(host, "wait 2", "key D"));
		Assert.Contains("side in view: down", Play(host, "wait 2", "touch 50 300 0 80"));
	}

	[Fact]
	public void SaveFormat_CodesDigitsInScoreThenABVOrder() {
		FreshInstall();
		// Each decimal digit is coded as one sign: 2, 0 and 5 give *, ^ and +.
		Assert.Equal("*^+", DataControl.CodingInt(205));
		Assert.Equal(205, DataControl.DecodeInt("*^+"));
		Global.Score = 10;
		Box.setCube(7, 0, 0, 1);
		Box.setCube(9, 3, 3, 3);
		DataControl.SaveBox();
		string[] tokens = PlayerPrefs.GetString("box", "").Split(' ');
		// Token 0 is score 10; tokens 1 and 2 are cells 0,0,0 (empty) and 0,0,1 (7), so the last
		// index changes fastest.
		Assert.Equal(new[] { "$^", "^", "," }, tokens.Take(3));
		// Token 64 is 1 + 63, the cell 3,3,3, the last of 4·4·4.
		Assert.Equal("?", tokens[64]);
		PlayerPrefs.DeleteAll();
		DataControl.LoadBox();
		Assert.Equal(0, Global.Score);
		// With the store wiped, LoadBox is expected to set score and cells to 0 rather than keep
		// the values in memory.
		Assert.Equal(0, Box.getCube(3, 3, 3));
	}

	[Fact]
	public void BestScore_RisesOnlyAboveTheBest() {
		FreshInstall();
		Global.Score = 10;
		// Setting Score above the best stores the coded best at once, with no save call.
		Assert.Equal("$^", PlayerPrefs.GetString("b", ""));
		Global.Score = 6;
		Assert.Equal(10, Global.BestScore);
		// A lower score leaves the best and its stored code at 10.
		Assert.Equal("$^", PlayerPrefs.GetString("b", ""));
	}
}
