/*
 * Plays the game through the same text commands the program reads, then checks scene objects,
 * stored values and printed output. The constructor runs before each test and resets shared static
 * state: it points preferences at a temporary file, empties them, clears the ad flag, captures the
 * console and rebuilds the Menu at 1280 by 720. Because engine state is static, these tests rely
 * on xUnit running one class's tests one after another. One test instead starts the built program
 * as its own process twice, sharing a preferences file between the runs.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// Each job of the game, played through the scenes that player/ registers, by its own commands.
public class GameTests
{
	readonly StringWriter output = new StringWriter();

	public GameTests()
	{
		// The variable is set before the first preference read and any Save, so neither touches
		// the user's real file; DeleteAll then clears whatever that first read loaded.
		Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", Path.Combine(Path.GetTempPath(), "game-tests-prefs.txt"));
		PlayerPrefs.DeleteAll();
		AdmobAdListener.checkIfLoaded = false;
		// Printed lines, such as the ad notice and opened addresses, land here for tests to
		// search.
		Console.SetOut(output);
		// Loading the Menu again drops the previous test's objects, except those kept across loads
		// such as the music object.
		Player.Start(1280, 720);
	}

	static void Play(params string[] lines)
	{
		foreach (string line in lines)
			Player.Run(line);
	}

	static GameObject Find(string name)
	{
		return GameObject.Find(name);
	}

	static string Text(string name)
	{
		return Find(name).GetComponent<tk2dTextMesh>().text;
	}

	static string Scene
	{
		get { return Application.loadedLevelName; }
	}

	// A whole run of the program: its output, with the prefs file that lasts between runs.
	static string RunPlayer(string prefs, string input)
	{
		// Runs the built program from the test output folder through the dotnet host.
		ProcessStartInfo start = new ProcessStartInfo("dotnet", Path.Combine(AppContext.BaseDirectory, "Player.dll"))
		{
			RedirectStandardInput = true,
			RedirectStandardOutput = true,
		};
		start.Environment["PLAYERPREFS_FILE"] = prefs;
		using (Process player = Process.Start(start))
		{
			player.StandardInput.Write(input);
			// Closing the input ends the program's read loop, which makes it save preferences and
			// exit. All output is read before waiting, so a full output pipe cannot stall the
			// child.
			player.StandardInput.Close();
			string text = player.StandardOutput.ReadToEnd();
			player.WaitForExit();
			return text;
		}
	}

	static string Line(string text, string name)
	{
		// Picks the first Show line for an object of exactly that name, since Show indents each
		// object by two spaces; First throws if no such object was printed.
		return text.Split('\n').First(l => l.StartsWith("  " + name + " "));
	}

	[Fact]
	public void FirstStartTurnsSoundOnAndALaterStartKeepsItSavedOff()
	{
		string prefs = Path.Combine(Path.GetTempPath(), "game-tests-start.txt");
		File.Delete(prefs);
		// With no preferences file, the first run must start with sound on and music playing.
		// Clicking Sound turns it off, the setting is saved when input ends, and the second run
		// must start silent with the toggle off.
		string first = RunPlayer(prefs, "show\nclick Sound\n");
		Assert.EndsWith("playing music", Line(first, "PersistentObject"));
		Assert.EndsWith(" on", Line(first, "Sound"));
		string later = RunPlayer(prefs, "show\n");
		Assert.DoesNotContain("playing", Line(later, "PersistentObject"));
		Assert.EndsWith(" off", Line(later, "Sound"));
	}

	[Fact]
	public void NewGameStartsLevelOneWithFiveLinesAfterThePreloadedAd()
	{
		// A stale level 7 with 2 lines must be ignored; New Game gives level 1 with 5 lines.
		DataStorage.StoreLevelNumber(7);
		DataStorage.StoreAvailableLines(2);
		// The level change happens at the end of a frame, so the 0.1 s wait gives it time to take
		// effect.
		Play("click NewGame", "wait 0.1");
		Assert.Equal(Constants.GAME_SCENE, Scene);
		Assert.Equal("Level : 1", Text("LevelText"));
		Assert.Equal("Lines : 5", Text("LinesText"));
		Assert.Contains("Interstitial ad shown", output.ToString());
	}

	[Fact]
	public void ContinueResumesTheLevelAsItBeganOrStartsLevelOne()
	{
		// With nothing saved, Continue starts level 1 with 5 lines.
		Play("click Continue", "wait 0.1");
		Assert.Equal("Level : 1", Text("LevelText"));
		Assert.Equal("Lines : 5", Text("LinesText"));
		// Wins level 1 with all 5 lines left, goes on to level 2, touches the drawing area and
		// loses. Continue must then bring back level 2 with the 10 lines it began with, not the
		// lines left at the loss; 10 fits 5 left at the win plus 5.
		Play("enter Hole(Clone)", "wait 0.9", "click nextbtn", "wait 0.1", "touch 640 600", "release",
			"hit DownWall", "wait 0.6", "click backbtn", "wait 0.1", "click Continue", "wait 0.1");
		Assert.Equal("Level : 2", Text("LevelText"));
		Assert.Equal("Lines : 10", Text("LinesText"));
	}

	[Fact]
	public void InstructionsAndHomeLeadBackToTheMenu()
	{
		Play("click Instruction", "wait 0.1");
		Assert.Equal(Constants.INSTRUCTIONS_SCENE, Scene);
		Play("click Home", "wait 0.1");
		Assert.Equal(Constants.MENU_SCENE, Scene);
	}

	[Fact]
	public void SoundToggleFlipsTheSettingAndTheMusicAndClicksSoundOnlyWithSoundOn()
	{
		AudioSource music = Find("PersistentObject").audio;
		Play("click Sound", "click Instruction");
		Assert.Equal(Constants.PLAYERPREF_SOUND_OFF, DataStorage.RetrieveSound());
		Assert.False(music.isPlaying);
		Assert.False(Find("Sound").GetComponent<tk2dUIToggleButton>().IsOn);
		Assert.False(Find("MainMenu").audio.isPlaying);
		Play("wait 0.1", "click Home", "wait 0.1", "click Sound", "click Instruction");
		Assert.Equal(Constants.PLAYERPREF_SOUND_ON, DataStorage.RetrieveSound());
		Assert.True(music.isPlaying);
		Assert.True(Find("Sound").GetComponent<tk2dUIToggleButton>().IsOn);
		Assert.True(Find("MainMenu").audio.isPlaying);
	}

	[Fact]
	public void LevelSetUpPlacesSeparateHolesAndABallAndStoresTheContinueValues()
	{
		// A saved level of 45 must come back as 40, both shown and stored again, while the 3 saved
		// lines are kept.
		PlayerPrefs.SetInt(Constants.PLAYERPREF_CONTINUE_LEVEL_NUMBER, 45);
		PlayerPrefs.SetInt(Constants.PLAYERPREF_CONTINUE_AVAILABLE_LINES, 3);
		Play("click Continue", "wait 0.1");
		Vector3[] holes = Engine.Objects.Where(o => o.CompareTag(Constants.TAG_HOLE)).Select(o => o.transform.position).ToArray();
		Assert.Equal(9, holes.Length);
		for (int i = 0; i < holes.Length; i++)
			for (int j = i + 1; j < holes.Length; j++)
				Assert.True((holes[i] - holes[j]).magnitude > 1.5f);
		Assert.NotNull(GameObject.FindGameObjectWithTag(Constants.TAG_BALL));
		Assert.Equal("Level : 40", Text("LevelText"));
		Assert.Equal("Lines : 3", Text("LinesText"));
		Assert.Equal(40, DataStorage.RetrieveContinueLevelNumber());
		Assert.Equal(3, DataStorage.RetrieveContinueAvailableLines());
	}

	[Fact]
	public void DrawingInTheAreaUsesALineStretchedBetweenTouchAndDrag()
	{
		Play("click NewGame", "wait 0.1", "touch 640 600", "drag 800 500");
		Assert.Equal("Lines : 4", Text("LinesText"));
		Transform line = Find("Line").transform;
		// Screen (640, 600) maps to world (0, 4.667) and (800, 500) to (3.111, 2.722), where x =
		// (800 / 1280 - 0.5) · 14 · 1280 / 720 and y = (500 / 720 - 0.5) · 14. The line sits at
		// the midpoint (1.556, 3.694), its y scale is half the length 3.669, and its up axis is
		// (3.111, -1.944) / 3.669 = (0.848, -0.530).
		Vector3 drawn = line.position, along = line.rotation * Vector3.up;
		Assert.Equal(1.556f, drawn.x, 2);
		Assert.Equal(3.694f, drawn.y, 2);
		Assert.Equal(1.834f, line.localScale.y, 2);
		Assert.Equal(0.848f, along.x, 2);
		Assert.Equal(-0.530f, along.y, 2);
		// A touch at screen y 100 maps to world y -5.06, below the drawing area, so it must use no
		// line and leave the drawn one in place.
		Play("release", "touch 640 100", "drag 700 100", "release");
		Assert.Equal("Lines : 4", Text("LinesText"));
		Assert.Equal(drawn, line.position);
		for (int i = 0; i < 4; i++)
			Play("touch 640 600", "drag 700 650", "release");
		Assert.Equal("Lines : 0", Text("LinesText"));
		drawn = line.position;
		// With no lines left, a new drawing must neither count down nor move the line.
		Play("touch 600 600", "drag 700 650");
		Assert.Equal("Lines : 0", Text("LinesText"));
		Assert.Equal(drawn, line.position);
	}

	[Fact]
	public void BounceSpeedsTheBallUpOnlyUpTo15AndParksTheLine()
	{
		Play("click NewGame", "wait 0.1", "touch 400 500", "drag 880 500", "release", "wait 0.5");
		Rigidbody2D ball = GameObject.FindGameObjectWithTag(Constants.TAG_BALL).rigidbody2D;
		// The hit's frame runs gravity before delivering the contact, so the velocity that gets
		// mirrored is one frame's 9.81 / 60 ≈ 0.1635 lower than the one read here.
		float falling = ball.velocity.y - 9.81f * Engine.FrameTime;
		Play("hit Line");
		// A slow fall must come back upward and a quarter faster.
		Assert.Equal(-falling * 1.25f, ball.velocity.y, 3);
		Assert.True(Find("Line").audio.isPlaying);
		Play("wait 0.1");
		Assert.Equal(Constants.LINE_TOUCH_UP_POSITION, Find("Line").transform.position);
		// The test expects the speed-up to stop at 15; after another 2.3 s of falling, the second
		// hit must be a plain mirror with no boost.
		Play("wait 2.3");
		falling = ball.velocity.y - 9.81f * Engine.FrameTime;
		Play("hit Line");
		Assert.Equal(-falling, ball.velocity.y, 3);
	}

	[Fact]
	public void EnteringEveryHoleWinsAfterAMomentAndOneOfTwoDoesNot()
	{
		Play("click NewGame", "wait 0.1", "touch 640 600", "release");
		// A line entering a hole, rather than the ball, must not count toward a win.
		Engine.Frame(() => Find("Hole(Clone)").SendMessage("OnTriggerEnter2D", Find("Line").GetComponent<Collider2D>()));
		Play("wait 1");
		Assert.Equal(Constants.GAME_SCENE, Scene);
		// The win must land between 0.7 and 0.8 s after the ball enters the last hole.
		Play("enter Hole(Clone)", "wait 0.7");
		Assert.Equal(Constants.GAME_SCENE, Scene);
		Play("wait 0.1");
		Assert.Equal(Constants.GAME_OVER_SCENE, Scene);
		Assert.Equal(Constants.LEVEL_WIN, DataStorage.RetrieveLevelResult());
		// The touch before the win cost one of the 5 lines.
		Assert.Equal(4, DataStorage.RetrieveAvailableLines());
		PlayerPrefs.SetInt(Constants.PLAYERPREF_CONTINUE_LEVEL_NUMBER, 5);
		PlayerPrefs.SetInt(Constants.PLAYERPREF_CONTINUE_AVAILABLE_LINES, 5);
		// At level 5, entering one hole and waiting a full second must not win.
		Play("click backbtn", "wait 0.1", "click Continue", "wait 0.1", "enter Hole(Clone)", "wait 1");
		Assert.Equal(Constants.GAME_SCENE, Scene);
	}

	[Fact]
	public void BallOnTheDownWallLosesAfterHalfASecond()
	{
		// Storing a win first proves that the loss overwrites it.
		DataStorage.StoreLevelResult(Constants.LEVEL_WIN);
		// The ball must be gone within 0.4 s of hitting the wall, while the Game Over scene comes
		// only between 0.4 and 0.5 s.
		Play("click NewGame", "wait 0.1", "hit DownWall", "wait 0.4");
		Assert.Equal(Constants.GAME_SCENE, Scene);
		Assert.Null(GameObject.FindGameObjectWithTag(Constants.TAG_BALL));
		Play("wait 0.1");
		Assert.Equal(Constants.GAME_OVER_SCENE, Scene);
		Assert.Equal(Constants.LEVEL_LOSS, DataStorage.RetrieveLevelResult());
		Assert.Equal(0, DataStorage.RetrieveAvailableLines());
	}

	[Fact]
	public void BallSpriteFollowsItsFallingSpeedWithAndWithoutTheNut()
	{
		Play("click NewGame", "wait 0.1");
		GameObject ball = GameObject.FindGameObjectWithTag(Constants.TAG_BALL);
		// Each wait 0.017 is one frame, whose gravity step lowers the set speed by about 0.16
		// before Update. So 0.5 becomes about 0.34, -1.1 about -1.26, -1.7 about -1.86 and -3
		// about -3.16, which must pick sprites 1 to 4.
		float[] speeds = { 0.5f, -1.1f, -1.7f, -3f };
		foreach (string nut in new[] { "", "WithNut" })
		{
			if (nut != "")
				Play("enter Hole(Clone)");
			for (int i = 0; i < speeds.Length; i++)
			{
				ball.rigidbody2D.velocity = new Vector2(0, speeds[i]);
				Play("wait 0.017");
				Assert.Equal("fallingSprite" + nut + (i + 1), ball.GetComponent<SpriteRenderer>().sprite.name);
			}
		}
	}

	[Fact]
	public void GameOverScreenShowsTheResultTheLinesAndTheRightButton()
	{
		DataStorage.StoreLevelResult(Constants.LEVEL_WIN);
		DataStorage.StoreAvailableLines(3);
		// Loading the scene directly skips the Menu and the game, so the stored result alone
		// decides the picture and which of nextbtn and Restart appears.
		Engine.Load(Constants.GAME_OVER_SCENE);
		Assert.Equal("levelComplete", Find("Result").GetComponent<SpriteRenderer>().sprite.name);
		Assert.Equal("Line Remaining : 3", Text("LinesText"));
		Assert.NotNull(Find("nextbtn"));
		Assert.Null(Find("Restart"));
		DataStorage.StoreLevelResult(Constants.LEVEL_LOSS);
		Engine.Load(Constants.GAME_OVER_SCENE);
		Assert.Equal("levelFail", Find("Result").GetComponent<SpriteRenderer>().sprite.name);
		Assert.Null(Find("nextbtn"));
		Assert.NotNull(Find("Restart"));
		Assert.True(Find("GameOver").audio.isPlaying);
		Assert.Equal("lose", Find("GameOver").audio.clip.name);
	}

	[Fact]
	public void GameOverButtonsLeadToTheMenuTheNextLevelOrTheSameLevel()
	{
		DataStorage.StoreLevelResult(Constants.LEVEL_WIN);
		DataStorage.StoreLevelNumber(3);
		DataStorage.StoreAvailableLines(2);
		Engine.Load(Constants.GAME_OVER_SCENE);
		// Winning level 3 with 2 lines left must give level 4 with 7 lines, 2 plus 5; restarting
		// after a loss must give the same level with 5.
		Play("click nextbtn", "wait 0.1");
		Assert.Equal("Level : 4", Text("LevelText"));
		Assert.Equal("Lines : 7", Text("LinesText"));
		DataStorage.StoreLevelResult(Constants.LEVEL_LOSS);
		DataStorage.StoreAvailableLines(0);
		Engine.Load(Constants.GAME_OVER_SCENE);
		Play("click Restart", "wait 0.1");
		Assert.Equal("Level : 4", Text("LevelText"));
		Assert.Equal("Lines : 5", Text("LinesText"));
		Engine.Load(Constants.GAME_OVER_SCENE);
		Play("click backbtn", "wait 0.1");
		Assert.Equal(Constants.MENU_SCENE, Scene);
	}

	[Fact]
	public void ReviewPanelOpensAndClosesHidingAndShowingTheOtherButtons()
	{
		string[] buttons = { "NewGame", "Continue", "Instruction" };
		Assert.Null(Find("CloseReview"));
		Play("click googleReviewMainButton");
		Assert.NotNull(Find("CloseReview"));
		// While the review dialogue is open, the three menu buttons must be hidden but the review
		// button stays.
		Assert.All(buttons, name => Assert.Null(Find(name)));
		Assert.NotNull(Find("googleReviewMainButton"));
		Play("click CloseReview");
		Assert.Null(Find("CloseReview"));
		Assert.All(buttons, name => Assert.NotNull(Find(name)));
		Play("click googleReviewMainButton");
		Assert.NotNull(Find("CloseReview"));
	}

	[Fact]
	public void FacebookOpensThePage()
	{
		Play("click Facebook");
		// The page is only printed, so the test reads the captured output.
		Assert.Contains("OpenURL: https://www.facebook.com/", output.ToString());
	}

	[Fact]
	public void BackgroundIsStretchedOnA4To3ScreenOnly()
	{
		Assert.Equal(1f, Find("Background").transform.localScale.y);
		// Starting again at 1024 by 768 rebuilds the Menu at 4:3, where the background must be
		// stretched.
		Player.Start(1024, 768);
		Assert.Equal(1.085f, Find("Background").transform.localScale.y, 3);
	}

	[Fact]
	public void MusicObjectStaysSingleBackAtTheMenu()
	{
		Engine.Load(Constants.GAME_OVER_SCENE);
		// Returning to the Menu builds another music object; exactly one may remain, and it must
		// still be playing.
		Play("click backbtn", "wait 0.1");
		Assert.Single(Engine.Objects, o => o.name == "PersistentObject");
		Assert.True(Find("PersistentObject").audio.isPlaying);
	}
}
