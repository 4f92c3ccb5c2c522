/*
 * Tests the menu and level scripts by driving them through the engine classes and matching the
 * lines those classes print. The constructor resets all shared static state before each test. Run
 * captures what one call prints, and Frame sets the frame's tap and key before one menu Update and
 * OnGUI. To check that a script saved its settings, a test sets PlayerPrefs.path again, which
 * reads the keys back from the file.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

// Prefs, input, screen and the console are static.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class Tests
{
	/// <summary>
	/// Path.GetTempFileName creates an empty file, so each test starts with no saved keys.
	/// </summary>
	readonly string prefs = Path.GetTempFileName();

	public Tests() {
		// Setting the path reloads the keys from that empty file, which drops any keys set in
		// memory by an earlier test.
		PlayerPrefs.path = prefs;
		Menu.isQuit = false;
		GameManager.isPause = false;
		GameManager.currentHealth = 0;
		Application.platform = RuntimePlatform.LinuxPlayer;
		Screen.width = 1920;
		Screen.height = 1080;
	}

	/// <summary>
	/// Console output is not switched back afterwards; each later call redirects it again.
	/// </summary>
	static string Run(Action frame) {
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		frame();
		return output.ToString();
	}

	/// <summary>
	/// A negative x means no tap this frame. Because the tap and key are overwritten on every call,
	/// a frame never inherits the previous frame's input.
	/// </summary>
	static string Frame(Menu menu, float x = -1, float y = -1, KeyCode key = KeyCode.None) {
		Input.tap = x < 0 ? null : new Vector3(x, y, 0);
		Input.key = key;
		return Run(() => { menu.Update(); menu.OnGUI(); });
	}

	/// <summary>
	/// Whatever Start prints is discarded here; tests that need that output call Start through Run
	/// themselves.
	/// </summary>
	static Menu Started() {
		Menu menu = Program.MenuScene();
		Run(menu.Start);
		return menu;
	}

	[Fact]
	public void StartKeepsFalseTurnsAnythingElseTrueAndLogsTheScreen() {
		// Only the exact string False is kept; "no" is expected to become True.
		PlayerPrefs.SetString("SoundOn", "False");
		PlayerPrefs.SetString("MusicOn", "no");
		Menu menu = Program.MenuScene();
		Assert.Contains("analytics screen MainMenu", Run(menu.Start));
		// Reading the file again proves that Start wrote both values to disk, not just to memory.
		PlayerPrefs.path = prefs;
		Assert.Equal("True", PlayerPrefs.GetString("MusicOn"));
		Assert.Equal("False", PlayerPrefs.GetString("SoundOn"));
	}

	[Fact]
	public void TitleShowsFiveButtonsAndHelpClosesOnAnyTap() {
		Menu menu = Started();
		string title = Frame(menu);
		Assert.Contains("draw background 0 0 1920 1080", title);
		foreach (string button in new[] { "Play_Btn", "style3", "more_apps_btn", "style5", "style4" })
			Assert.Contains("button " + button + " ", title);
		// The background is the full 1920 by 1080 screen, and the help view shows as one
		// full-screen style0 button.
		Frame(menu, 1600, 850);
		string help = Frame(menu);
		Assert.Contains("button style0 0 0 1920 1080", help);
		Assert.DoesNotContain("Play_Btn", help);
		Frame(menu, 10, 10);
		Assert.Contains("Play_Btn", Frame(menu));
		// Rotated or resized: the mission button follows the screen.
		Screen.width = 1280;
		Screen.height = 720;
		Frame(menu, 150, 600);
		Assert.Contains("draw levelheader1ul", Frame(menu));
	}

	[Fact]
	public void EscapeTogglesExitDialogWhoseButtonsQuitOrReturn() {
		Menu menu = Started();
		Assert.Contains("button style24", Frame(menu, key: KeyCode.Escape));
		Assert.Contains("Play_Btn", Frame(menu, key: KeyCode.Escape));
		Frame(menu, key: KeyCode.Escape);
		Frame(menu, 900, 600);
		Assert.Contains("Play_Btn", Frame(menu));
		Frame(menu, key: KeyCode.Escape);
		Assert.Contains("quit", Frame(menu, 900, 400));
	}

	[Fact]
	public void LevelPagesMoveOneAtATimeCloseAndPlayLevelOne() {
		Menu menu = Started();
		Frame(menu, 100, 850);
		Frame(menu, 1700, 900);
		Assert.Contains("draw levelheaderlock2", Frame(menu));
		Frame(menu, 150, 250);
		Assert.Contains("draw levelheader1ul", Frame(menu));
		Frame(menu, 900, 60);
		Assert.Contains("Play_Btn", Frame(menu));
		Frame(menu, 100, 850);
		int menuLevel = Application.loadedLevel;
		Assert.Contains("activity indicator Large\nload level " + (menuLevel + 1) + "\n", Frame(menu, 900, 550));
	}

	[Theory]
	[InlineData(2, 8)]
	[InlineData(3, 18)]
	[InlineData(4, 30)]
	[InlineData(5, 45)]
	public void LockedPageHasNoPlayUntilPreviousLevelIsClearedExactlyTrue(int level, int score) {
		Menu menu = Started();
		PlayerPrefs.SetString("level" + (level - 1) + "cleared", "true");
		// The first tap opens page one and each later tap moves one page forward. For example,
		// level 3 takes one tap at 100,850 and then two taps at 1700,900.
		for (int page = 1; page <= level; page++)
			Frame(menu, page == 1 ? 100 : 1700, page == 1 ? 850 : 900);
		string locked = Frame(menu);
		Assert.Contains("draw levelheaderlock" + level, locked);
		Assert.Contains("draw lockedmessage", locked);
		Assert.DoesNotContain("style23", locked);
		PlayerPrefs.SetString("level" + (level - 1) + "cleared", "True");
		Assert.Contains("draw levelheaderul" + level, Frame(menu));
		int menuLevel = Application.loadedLevel;
		Assert.Contains("activity indicator Large\nload level", Frame(menu, 900, 550));
		// Playing page N loads the menu's own level plus N, so level 3 from level 0 loads level 3.
		Assert.Equal(menuLevel + level, Application.loadedLevel);
		Assert.Equal(score, GameManager.score);
	}

	[Fact]
	public void SettingsToggleAndSaveAtOnceAndMusicGatesVolumeAndClicks() {
		Menu menu = Started();
		Assert.Contains("sound none", Frame(menu, 1200, 850));
		Assert.Equal(1f, AudioListener.volume);
		Frame(menu, 900, 480);
		Frame(menu, 900, 300);
		// Both toggles are read back before the dialog closes, so each change is saved as soon as
		// it is made.
		PlayerPrefs.path = prefs;
		Assert.Equal("False", PlayerPrefs.GetString("MusicOn"));
		Assert.Equal("False", PlayerPrefs.GetString("SoundOn"));
		string closing = Frame(menu, 900, 650);
		Assert.Equal(0f, AudioListener.volume);
		Assert.Contains("button Music_Off_Btn", closing);
		Assert.DoesNotContain("sound", closing);
		Assert.Contains("Play_Btn", Frame(menu));
	}

	[Fact]
	public void ShareAndMoreGamesOpenTheirUrlsButNotInTheWindowsEditor() {
		Menu menu = Started();
		Assert.Contains("open http://www.facebook.com/sharer.php", Frame(menu, 800, 850));
		Assert.Contains("open https://play.google.com/store/search", Frame(menu, 500, 850));
		Application.platform = RuntimePlatform.WindowsEditor;
		// The two frames' output is joined so that one check covers both buttons.
		Assert.DoesNotContain("open ", Frame(menu, 800, 850) + Frame(menu, 500, 850));
	}

	[Fact]
	public void ParachuteDriftsDownToHeightThenHidesAndStopsWhenPausedOrDead() {
		GameObject player = new GameObject("player");
		Parachute2 parachute = player.AddComponent<Parachute2>();
		parachute.parachute = new GameObject("parachute");
		parachute.cameraPos = player.transform;
		parachute.height = 10;
		player.transform.localPosition = new Vector3(0, 10, 0);
		// The paused frame's output is discarded.
		GameManager.isPause = true;
		Run(parachute.Update);
		GameManager.isPause = false;
		// At negative health nothing should print and y should stay at 10.
		GameManager.currentHealth = -1;
		Assert.Equal("", Run(parachute.Update));
		Assert.Equal(10f, player.transform.localPosition.y);
		GameManager.currentHealth = 0;
		Assert.Equal("", Run(parachute.Update));
		float below = player.transform.localPosition.y;
		Assert.True(below < 10f);
		// Once below the height, an update only hides the parachute and no longer moves the
		// player.
		Assert.Equal("GameObject parachute hidden\n", Run(parachute.Update));
		Assert.Equal(below, player.transform.localPosition.y);
	}

	[Fact]
	public void ParticleHitLogsTheNameAndStartClearsEnemyDetect() {
		// Setting it true first is what lets the assertion show that Start clears it.
		particledamage.enemydetect = true;
		particledamage particles = new GameObject("particles").AddComponent<particledamage>();
		particles.Start();
		Assert.False(particledamage.enemydetect);
		Assert.Equal("Name of otherTank\n", Run(() => particles.OnParticleCollision(new GameObject("Tank"))));
	}
}
