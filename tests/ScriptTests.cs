using System;
using System.IO;
using UnityEngine;
using Xunit;

// The stand-ins keep static state.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class ScriptTests
{
	const string BothAds = "AdBuddiz show ad\nChartboost show interstitial default\n";
	/// <summary>
	/// Collects every line printed after Console.SetOut, including those from Awake and Start.
	/// </summary>
	StringWriter output = new StringWriter();

	public ScriptTests()
	{
		Screen.width = 2048;
		Screen.height = 1536;
		PlayerPrefs.DeleteAll();
		AdBuddizBinding.readyToShowAd = false;
		// Uses up what an earlier test cached.
		Chartboost.showInterstitial("default");
		Console.SetOut(output);
	}

	// Starts the script as the engine would, sets its fields after Start, runs the steps and
	// returns all that the stand-ins printed.
	string Play(MonoBehaviour script, Action set, params string[] steps)
	{
		PlayerLoop.Start(script);
		if (set != null)
		{
			set();
		}
		PlayerLoop.Run(script, steps);
		return output.ToString();
	}

	/// <summary>
	/// Splitting on the substring gives one more piece than there are matches: "a x b x" split on
	/// "x" gives three pieces, so the count is 2.
	/// </summary>
	static int Count(string text, string part) { return text.Split(part).Length - 1; }

	[Fact]
	public void MenuStartUpCreatesRaterKeyOnceAndCachesInterstitial()
	{
		PlayerPrefs.SetInt("FPStimeout", 5);
		PlayerPrefs.SetInt("deadrobo", 3);
		string text = Play(new MainMenu(), null);
		Assert.Equal(60, Application.targetFrameRate);
		Assert.Equal(0, PlayerPrefs.GetInt("FPStimeout"));
		Assert.Equal(0, PlayerPrefs.GetInt("deadrobo"));
		Assert.True(PlayerPrefs.HasKey("sniperwarrater"));
		Assert.Contains("Chartboost init", text);
		Assert.True(Chartboost.hasCachedInterstitial("default"));
		// The writer still holds the first run's lines, so a count of one means this second start
		// printed no cache line.
		Play(new MainMenu(), null);
		Assert.Equal(1, Count(output.ToString(), "cache interstitial default"));
	}

	[Fact]
	public void StartPageScalesToTheScreen()
	{
		Screen.width = 1024;
		Screen.height = 768;
		MainMenu menu = new MainMenu();
		// Clicks are screen pixels of the 1024x768 screen; GUI.Button maps them back through
		// GUI.matrix before testing each rect.
		string text = Play(menu, () => menu.sound = true, "click:100,700", "click:1400,1000");
		Assert.Contains("draw BGtexture at (0, 0, 1024, 768)", text);
		Assert.False(menu.sound);
		Assert.Contains("open https://play.google.com/store/apps/details?id=com.example.moregames.third", text);
		Assert.False(menu.stageselection);
		PlayerLoop.Run(menu, "click:700,500");
		Assert.True(menu.stageselection);
		Assert.Contains("Chartboost show interstitial default", output.ToString());
	}

	[Fact]
	public void EscapeQuitsAndLeavesTheMatrix()
	{
		Screen.width = 1024;
		Screen.height = 768;
		string text = Play(new MainMenu(), null, "esc", "frame");
		Assert.EndsWith("quit\n", text);
		// Matrix4x4 has no Equals override, so this compares position and scale field by field
		// against zero and (1, 1, 1).
		Assert.Equal(Matrix4x4.identity, GUI.matrix);
	}

	[Fact]
	public void StagePickerGoesBackAndLoadsStagesInButtonOrder()
	{
		// Button i is expected to load scene i + 1, so the first click loads scene 1.
		string[] clicks = { "click:250,630", "click:900,630", "click:1550,630", "click:240,1250", "click:900,1250", "click:1550,1250" };
		for (int i = 0; i < clicks.Length; i++)
		{
			MainMenu menu = new MainMenu();
			// Showing removes the cached "default", so the later assertion proves the script
			// cached it again.
			Play(menu, () => { menu.stageselection = true; Chartboost.showInterstitial("default"); }, clicks[i]);
			Assert.Equal(i + 1, Application.loadedLevel);
			Assert.True(Chartboost.hasCachedInterstitial("default"));
		}
		MainMenu picker = new MainMenu();
		Play(picker, () => picker.stageselection = true, "click:100,100");
		Assert.False(picker.stageselection);
		Assert.Contains("play Buttonclicksound", output.ToString());
	}

	[Fact]
	public void RoundFailedShowsOneAdAndItsButtons()
	{
		PlayerPrefs.SetInt("FPStimeout", 5);
		GameController round = new GameController();
		round.showoffer = true;
		// Three frames pass with no input before the clicks.
		string text = Play(round, () => { round.Pdied = true; Application.loadedLevel = 3; },
			"frames:3", "click:300,800", "click:1700,800", "click:900,500", "click:900,1350");
		Assert.Equal(0, PlayerPrefs.GetInt("FPStimeout"));
		Assert.Equal(1, Count(text, "Chartboost show interstitial"));
		Assert.Contains("draw Failedtexture", text);
		Assert.Contains("moregames.first", text);
		Assert.Contains("moregames.second", text);
		Assert.Contains("load scene 3\n", text);
		Assert.Contains("AdMob destroy banner\nload scene 0\n", text);
	}

	[Fact]
	public void LevelClearedShowsOneAdAndItsButtons()
	{
		GameController round = new GameController();
		string text = Play(round, () => { round.lvlclear = true; Application.loadedLevel = 2; },
			"frames:3", "click:300,800", "click:1700,800", "click:900,500", "click:900,1350", "click:1700,1300");
		Assert.Equal(2, PlayerPrefs.GetInt("FPStimeout"));
		Assert.Equal(1, Count(text, "Chartboost show interstitial"));
		Assert.Contains("draw Levelcomplete", text);
		Assert.Contains("draw Congratstexture", text);
		Assert.Contains("moregames.third", text);
		Assert.Contains("moregames.first", text);
		Assert.Contains("load scene 2\n", text);
		Assert.Contains("load scene 0\n", text);
		Assert.True(round.showoffer);
	}

	[Fact]
	public void BothFlagsShowOnlyTheFailureLayout()
	{
		GameController round = new GameController();
		string text = Play(round, () => { round.Pdied = true; round.lvlclear = true; }, "click:900,1350");
		Assert.DoesNotContain("Levelcomplete", text);
		Assert.Equal(1, Count(text, "load scene 0"));
	}

	[Theory]
	[InlineData(1, false, BothAds)]
	[InlineData(0, true, "AdBuddiz show ad\n")]
	[InlineData(0, false, "Chartboost show interstitial default\n")]
	public void DisplayAdsShowsTheNetworksOfItsBranch(int seed, bool ready, string ads)
	{
		GameController round = new GameController();
		// A fixed seed fixes the sequence that UnityEngine.Random.Range draws, so each row picks
		// the same ad branch every run.
		UnityEngine.Random.InitState(seed);
		AdBuddizBinding.readyToShowAd = ready;
		string text = Play(round, () => round.Pdied = true, "frame");
		// One contiguous substring checks the order within the frame: the prefs write, then the
		// ads, then the failure texture.
		Assert.Contains("FPStimeout = 0\n" + ads + "draw Failedtexture", text);
	}

	[Fact]
	public void OfferPageButtonsSetRaterThatTheMenuKeeps()
	{
		GameController round = new GameController();
		string text = Play(round, () => round.showoffer = true, "click:1300,900");
		Assert.Contains("draw offertexture", text);
		Assert.Equal(1, PlayerPrefs.GetInt("sniperwarrater"));
		// Clearing the prefs shows that the second button sets the key by itself.
		PlayerPrefs.DeleteAll();
		PlayerLoop.Run(round, "click:800,900");
		Assert.Equal(1, PlayerPrefs.GetInt("sniperwarrater"));
		Assert.Equal(2, Count(output.ToString(), "moregames.fourth"));
		PlayerLoop.Run(round, "click:100,1400");
		Assert.False(round.showoffer);
		Play(new MainMenu(), null);
		Assert.Equal(1, PlayerPrefs.GetInt("sniperwarrater"));
	}

	[Fact]
	public void MoveforwardMovesRightUntilMinusTen()
	{
		moveforward mover = new moveforward();
		Play(mover, () => mover.transform.position = new Vector3(-12, 0, 0), "frames:30");
		// Thirty frames of 1/60 s move x from -12 to -11, one unit a second, checked to three
		// decimals.
		Assert.Equal(-11f, mover.transform.position.x, 3);
		PlayerLoop.Run(mover, "frames:100");
		// Unbounded, 100 more frames would reach about -9.33; the range allows at most two frames
		// of movement past -10.
		Assert.InRange(mover.transform.position.x, -10f, -10f + 2f / 60);
	}

	[Fact]
	public void Moveforward1LogsXEveryFrame()
	{
		moveforward1 mover = new moveforward1();
		string text = Play(mover, () => mover.transform.position = new Vector3(-10.1f, 0, 0), "frames:4");
		// Four frames, one log line each.
		Assert.Equal(4, Count(text, "log "));
		Assert.True(mover.transform.position.x >= -10f);
	}
}
