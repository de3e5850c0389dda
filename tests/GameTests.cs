// Each test plays the game through play/, as a user does, from a fresh start.
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests
{
	readonly StringWriter output = new StringWriter();

	/// <summary>
	/// Static game state outlives each test. The constructor therefore resets the sound and
	/// level-screen flags that some tests change, and points Play's output at this test's buffer.
	/// Tests run one at a time because all of this is shared.
	/// </summary>
	public GameTests()
	{
		live_manue.IsSound = true;
		gui_script.lvlshow = false;
		Play.Out = output;
	}

	/// <summary>Runs the commands and returns what the game printed meanwhile.</summary>
	string Do(params string[] commands)
	{
		// Clearing first makes the result hold only what these commands printed.
		output.GetStringBuilder().Clear();
		foreach (string command in commands) Play.Command(command);
		return output.ToString();
	}

	string Start(string scene, params string[] commands)
	{
		Play.Start(scene);
		return Do(commands);
	}

	static string[] Kill(params string[] creatures)
	{
		// Gives five hits per creature, the number that kills, then 0.1 s so the queued collisions
		// are delivered. Kill("a") gives five "hit a" lines and "wait 0.1".
		return creatures.SelectMany(c => Enumerable.Repeat("hit " + c, 5)).Append("wait 0.1").ToArray();
	}

	static readonly string[] AllOfLevel1 = { "carnotaurus1", "dianasor_script2", "spinosaurus3", "stegosaurus4", "carnotaurus5" };

	[Fact]
	public void MenuButtonsAppearAfterTwoAndAHalfSecondsAndPlayOpensTheMap()
	{
		// At 2.4 s the menu buttons are not drawn yet, so clicking where Play sits does nothing;
		// 0.1 s later they are there.
		Assert.DoesNotContain("level screen", Start("manue", "wait 2.4", "click 600 130", "wait 0.1", "show"));
		Assert.Contains("DrawTexture 80,50,400,209 MainMenu/Title", Do("wait 0.1", "show"));
		Assert.Contains("LevelsMenu/level screen", Do("click 600 130", "wait 0.1", "show"));
	}

	[Fact]
	public void HelpShowsThePictureAndBackReturns()
	{
		Assert.Contains("DrawTexture 0,0,800,480 Help", Start("manue", "wait 2.6", "click 600 250", "wait 0.1", "show"));
		Assert.Contains("MainMenu/Title", Do("click 150 450", "wait 0.1", "show"));
	}

	[Fact]
	public void SoundButtonStopsAndPlaysTheMusicAndSilencesTheBite()
	{
		string off = Start("manue", "wait 2.6", "click 30 430", "wait 0.1", "show");
		Assert.Contains("menu sound stops", off);
		Assert.Contains("MainMenu/music_off", off);
		// IsSound stays off from the click above, so a fresh menu stops its music within 2.6 s.
		Assert.Contains("menu sound stops", Start("manue", "wait 2.6"));
		Assert.Contains("menu sound plays", Do("click 30 430", "wait 0.1"));
		Assert.Contains("player sound plays", Start("level1", "hit carnotaurus1", "wait 9"));
		live_manue.IsSound = false;
		string silent = Start("level1", "hit carnotaurus1", "wait 9");
		Assert.Contains("plays bite", silent);
		Assert.DoesNotContain("player sound plays", silent);
	}

	[Fact]
	public void EscapeOpensTheQuitDialogNoClosesItYesQuits()
	{
		Assert.Contains("dialog_frame", Start("manue", "wait 2.6", "key Escape", "wait 0.1", "show"));
		Assert.Contains("MainMenu/Title", Do("click 580 340", "wait 0.1", "show"));
		Assert.Contains("quit", Do("key Escape", "wait 0.1", "click 320 340", "wait 0.1"));
		Assert.True(Engine.quit);
	}

	[Fact]
	public void MoreGamesOpensTheAddress()
	{
		Assert.Contains("open https://games.example/more-games", Start("manue", "wait 2.6", "click 600 190", "wait 0.1"));
	}

	[Fact]
	public void MapOpensLevelOneLocksTheRestAndBackReturns()
	{
		string map = Start("manue", "wait 2.6", "click 600 130", "wait 0.1", "show");
		// Start wipes PlayerPrefs, so only level 1 is open and levels 2 to 6 show locks. Clicking
		// level 2's spot then loads nothing.
		Assert.Equal(5, Regex.Matches(map, "LevelsMenu/lock").Count);
		Assert.DoesNotContain("loaded", Do("click 380 250", "wait 0.1"));
		Assert.Contains("MainMenu/Title", Do("click 60 455", "wait 0.1", "show"));
		Assert.Contains("loaded level 1 level1", Do("click 600 130", "wait 0.1", "click 220 250", "wait 0.1"));
	}

	[Fact]
	public void HudShowsPauseHealthIconsTimeAndTarget()
	{
		string hud = Start("level2", "wait 1", "show");
		foreach (string drawn in new[] { "Button 730,50,40,40 pause", "h01", "fir", "zoom", "Time : 02:38", "Target : 0/10" })
			Assert.Contains(drawn, hud);
	}

	[Fact]
	public void CreaturesWaitForTheFirstHitThenAllChargeAndBite()
	{
		Start("level1", "wait 3");
		// No creature has been hit yet, so health is still full.
		Assert.Equal(200, gui_script.HEALTH);
		string charge = Do("hit spinosaurus3", "wait 0.1");
		foreach (string creature in AllOfLevel1) Assert.Contains(creature + " plays swing1", charge);
		Assert.Equal(0, PlayerPrefs.GetInt("mover"));
		// A second first hit restarts the charge at one run's speed, not two.
		Transform[] creatures = GameObject.FindGameObjectsWithTag("dianasor").Select(c => c.transform).ToArray();
		Do("wait 1.4", "hit carnotaurus1", "wait 1.1");
		Vector3[] before = creatures.Select(c => c.position).ToArray();
		Do("wait 0.5");
		for (int i = 0; i < creatures.Length; i++)
			Assert.InRange(Vector3.Distance(before[i], creatures[i].position), 8.5, 10);
		Assert.Contains("DrawTexture 0,0,800,480 tex", Do("wait 2", "show"));
		Assert.True(gui_script.HEALTH < 200);
		// Bodies killed in reach neither bite nor follow the "mover" that two of them raise.
		string[] killed = AllOfLevel1.Take(4).ToArray();
		string output = Do(Kill(killed));
		foreach (string creature in killed)
			Assert.DoesNotContain(creature + " plays", output.Split(creature + " plays die")[1]);
	}

	[Fact]
	public void FifthHitKillsScoresAndRemovesTheBody()
	{
		string hits = Start("level1", Kill("carnotaurus1", "stegosaurus4"));
		Assert.Contains("carnotaurus1 plays die", hits);
		Assert.Equal(2, gui_script.currentscore);
		// The stegosaurus body goes within 3.1 s of the kills, but the carnotaurus body lasts up
		// to 2 s longer.
		string removed = Do("wait 3.1");
		Assert.Contains("stegosaurus4 destroyed", removed);
		Assert.DoesNotContain("carnotaurus1 destroyed", removed);
		Assert.Contains("carnotaurus1 destroyed", Do("wait 2"));
	}

	[Fact]
	public void TimerFormatGivesTwoDigitMinutesAndSeconds()
	{
		Assert.Equal("02:09", TimerFormat.FormatTime(129));
	}

	[Fact]
	public void HealthBandsFollowHealthAndZeroKills()
	{
		int[] bands = { 180, 160, 130, 110, 80, 60, 50, 40, 30, 20 };
		Start("level1", "hit carnotaurus1");
		while (!gui_script.kill)
		{
			// One frame runs per pass, so each health change is checked against the bar drawn in
			// that same frame.
			string bar = Regex.Match(Do("wait 0.02", "show"), @"h\d\d").Value;
			int health = gui_script.HEALTH;
			// The band is one more than the count of thresholds at or above health. For example,
			// 170 is under only 180, which gives h02; 200 gives h01, 20 gives h11, and 0 or less
			// gives h12.
			string expected = health <= 0 ? "h12" : "h" + (bands.Count(b => health <= b) + 1).ToString("00");
			Assert.Equal(expected, bar);
		}
		Assert.True(gui_script.HEALTH <= 0);
	}

	[Fact]
	public void LoneCreatureBitesFiveEveryFifthOfASecondSoundsOnceASecondAndClearsMover()
	{
		// Four kills leave stegosaurus4 alone, and the 5 s wait lets the bodies go before its
		// first hit starts the charge.
		Start("level1", Kill("carnotaurus1", "dianasor_script2", "spinosaurus3", "carnotaurus5"));
		Do("wait 5", "hit stegosaurus4", "wait 0.1");
		Assert.Equal(0, PlayerPrefs.GetInt("mover"));
		// Frames are 0.02 s, so 10 frames is a fifth of a second, 50 is one second, and 150 is
		// three. The start values let the first bite and the first sound pass the gap checks.
		int lastBite = -10, lastSound = -50, bites = 0, sounds = 0;
		for (int frame = 0; frame < 150; frame++)
		{
			int health = gui_script.HEALTH;
			bool sound = Do("wait 0.02").Contains("player sound plays");
			if (gui_script.HEALTH != health)
			{
				Assert.Equal(health - 5, gui_script.HEALTH);
				Assert.True(frame - lastBite >= 10);
				lastBite = frame; bites++;
			}
			if (sound)
			{
				Assert.True(frame - lastSound >= 50);
				lastSound = frame; sounds++;
			}
		}
		Assert.True(bites >= 10 && sounds >= 2);
	}

	[Fact]
	public void FourthHitShowsTheActionCameraOnlyOnTheLastKill()
	{
		// Three hits land on dianasor_script2, one short of the fourth that shows the camera,
		// before the other four creatures die.
		Start("level1", "hit dianasor_script2", "hit dianasor_script2", "hit dianasor_script2", "wait 0.02");
		string others = Do(Kill("carnotaurus1", "spinosaurus3", "stegosaurus4", "carnotaurus5"));
		Assert.DoesNotContain("action camera on", others);
		Assert.Contains("dianasor_script2 action camera on", Do("hit dianasor_script2", "wait 0.02"));
		Assert.Contains("dianasor_script2 action camera off", Do("wait 5"));
	}

	[Fact]
	public void WinShowsThePanelOpensTheNextLevelAndNextOpensTheMap()
	{
		string win = Start("level1", Kill(AllOfLevel1));
		foreach (string line in new[] { "win panel on", "gun off", "joystick off", "hud sound stops" })
			Assert.Contains(line, win);
		// nextt leads to the menu. The map now shows four locks because winning level 1 opened
		// level 2, so the same click at 380 250 now loads it.
		Assert.Contains("loaded level 0 manue", Do("press nextt", "wait 0.02"));
		string map = Do("wait 0.02", "show");
		Assert.Equal(4, Regex.Matches(map, "LevelsMenu/lock").Count);
		Assert.Contains("loaded level 2 level2", Do("click 380 250", "wait 0.02"));
	}

	[Fact]
	public void DeathShowsTheLossPanelAndRestartReloads()
	{
		// Twenty seconds of bites after the first hit bring health to zero.
		string loss = Start("level1", "hit carnotaurus1", "wait 20");
		Assert.True(gui_script.HEALTH <= 0);
		foreach (string line in new[] { "loss panel on", "carnotaurus1 off", "gun off", "joystick off" })
			Assert.Contains(line, loss);
		Assert.Contains("loaded level 1 level1", Do("press restart", "wait 0.02"));
	}

	[Fact]
	public void TimeOverShowsTheLossPanelAndMenuLoadsTheMenu()
	{
		// The round ends between 158.5 s and 159.5 s of play.
		Assert.DoesNotContain("loss panel on", Start("level1", "wait 158.5"));
		string loss = Do("wait 1");
		foreach (string line in new[] { "loss panel on", "stegosaurus4 off", "gun off", "joystick off" })
			Assert.Contains(line, loss);
		Assert.Contains("loaded level 0 manue", Do("press menu", "wait 0.02"));
	}

	[Fact]
	public void PauseFreezesTheRoundAndResumePushesTheDeadlineBack()
	{
		// The point 750 70 falls inside the pause button's 730,50,40,40 rect seen in the HUD test.
		Assert.Contains("pause panel on", Start("level1", "wait 10", "click 750 70", "wait 0.1"));
		Assert.True(gui_script.stopescene);
		// While paused, only the pause panel is active, so the win panel's nextt is refused.
		Assert.Contains("no button nextt on an active panel", Do("wait 30", "press nextt"));
		string resumed = Do("press resume", "wait 0.02", "show");
		Assert.Contains("pause panel off", resumed);
		Assert.Contains("hud sound plays", resumed);
		// The clock reads 02:28, as after about 10 s of play: the 30 s spent paused push the
		// deadline back.
		Assert.Contains("Time : 02:28", resumed);
		Assert.False(gui_script.stopescene);
	}
}
