/*
 * xUnit tests that drive the game through the host's commands and then read the static engine
 * state: the current scene, objects by name, their active flags, Text contents and PlayerPrefs.
 * Because that state is static, parallel runs are disabled, and the constructor resets
 * PlayerPrefs, timeScale and the quit flag before each test. Console output goes to a StringWriter
 * so that ad and URL lines can be counted. Play loads a scene and prepends wait 0, whose single
 * frame builds and starts it before the given commands run.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests
{
	readonly StringWriter output = new StringWriter();

	public GameTests()
	{
		PlayerPrefs.DeleteAll();
		Time.timeScale = 1;
		Engine.quit = false;
		Console.SetOut(output);
	}

	static void Play(string scene, params string[] commands)
	{
		Host.Load(scene);
		foreach (var command in commands.Prepend("wait 0"))
			Host.Command(command);
	}

	static string Scene { get { return Engine.scenes[Application.loadedLevel]; } }
	static GameObject Find(string name) { return Engine.objects.Find(o => o.name == name); }
	static bool? Active(string name) { return Find(name)?.activeSelf; }
	static string Text(string name) { return Find(name).GetComponent<Text>().text; }
	/// <summary>
	/// Counts the occurrences of a text in everything printed so far: splitting on it yields one
	/// more part than there are matches.
	/// </summary>
	int Shown(string ad) { return output.ToString().Split(ad).Length - 1; }

	[Fact]
	public void SplashLoadsMainMenuAfterFourSecondsEvenFromFrozenTime()
	{
		// With time frozen, the splash must still hold after 39 frames (the building one plus 38)
		// and give way to the menu after 42.
		Time.timeScale = 0;
		Play("load", "wait 3.8");
		Assert.Equal("load", Scene);
		Host.Command("wait 0.3");
		Assert.Equal("MainMenu", Scene);
	}

	[Fact]
	public void MainMenuBackKeyPromptAndButtons()
	{
		Play("MainMenu");
		Assert.False(Active("ext"));
		Host.Command("back");
		Assert.True(Active("ext"));
		Assert.Equal(1, Shown("AdBuddiz"));
		Host.Command("click nob");
		Assert.False(Active("ext"));
		Host.Command("click rateus");
		Host.Command("click more");
		Assert.Contains("OpenURL https://play.google.com/store/apps/details?id=com.example.dinohunt", output.ToString());
		Assert.Contains("OpenURL https://play.google.com/store/apps/developer?id=Example%20Studio", output.ToString());
		Host.Command("click yes");
		// Quit only sets Engine.quit; later commands still run here because only Main checks the
		// flag.
		Assert.True(Engine.quit);
		Host.Command("click ply");
		Assert.Equal("levelselect", Scene);
	}

	[Fact]
	public void InterstitialShowsOnceAndNeverWhenDisabled()
	{
		Play("MainMenu", "wait 1");
		Assert.Equal(1, Shown("AdMob interstitial " + AdmobInterstitial.InterUnit_Id));
		// Build runs inside Frame before Awake and Start, so clearing bol_ here takes effect
		// before the rebuilt menu's script starts; Shown("AdMob") counts the whole output, so 1
		// means no second interstitial.
		Engine.Build = scene => { Host.Build(scene); Engine.objects[0].GetComponent<AdmobInterstitial>().bol_ = false; };
		Application.LoadLevel("MainMenu");
		Host.Command("wait 1");
		Assert.Equal(1, Shown("AdMob"));
	}

	[Fact]
	public void LevelSelectHidesUnlockedOverlaysAndLoadsLevels()
	{
		Play("levelselect");
		Assert.Equal("False True", Active("lok0") + " " + Active("lok1"));
		PlayerPrefs.SetInt("lock", 3);
		Host.Command("wait 0");
		// With lock 3, the overlays lok0 to lok3 are hidden and lok4 to lok9 are shown.
		Assert.Equal(Enumerable.Range(0, 10).Select(i => i > 3), Enumerable.Range(0, 10).Select(i => Active("lok" + i).Value));
		PlayerPrefs.SetInt("lock", 10);
		Host.Command("wait 0");
		Assert.DoesNotContain(true, Enumerable.Range(0, 10).Select(i => Active("lok" + i).Value));
		for (int i = 1; i <= 10; i++)
		{
			Play("levelselect", "click level" + i);
			Assert.Equal("level" + i, Scene);
		}
		Play("levelselect", "click bac");
		Assert.Equal("load", Scene);
	}

	[Fact]
	public void CreatureRunsOnFirstHitDiesOnSecondAndGoes()
	{
		Play("level1", "hit 1");
		Assert.Equal("run", Find("dino1").GetComponent<Animation>().playing);
		Assert.Equal("True False 0", Active("dino1sound") + " " + Active("dino1sound1") + " " + PlayerPrefs.GetInt("win"));
		Host.Command("hit 1");
		Assert.Equal("die", Find("dino1").GetComponent<Animation>().playing);
		Assert.Equal("True 1", Active("dino1sound1") + " " + PlayerPrefs.GetInt("win"));
		Host.Command("hit 1");
		Assert.Equal(1, PlayerPrefs.GetInt("win"));
		// The body stays through the 17 frames of wait 1.7 and is gone within three more.
		Host.Command("wait 1.7");
		Assert.NotNull(Find("dino1"));
		Host.Command("wait 0.3");
		Assert.Null(Find("dino1"));
	}

	[Fact]
	public void HudCountsDownAndShowsKills()
	{
		Play("level1", "wait 2.5");
		// Play's wait 0 plus these 25 frames make 2.6 s, so the 60 s timer reads 57; level1 has
		// two dinos.
		Assert.Equal("Timer: 57", Text("timeg"));
		Assert.Equal("TOTAL:0/2", Text("total"));
		Host.Command("hit 2");
		Host.Command("hit 2");
		Assert.Equal("TOTAL:1/2", Text("total"));
	}

	[Fact]
	public void WinPanelShowsThreeSecondsAfterLastKillWithOneAd()
	{
		// After the last kill and 27 more frames, lock is already 1 but win is still hidden; four
		// frames later it shows.
		Play("level1", "hit 1", "hit 1", "hit 2", "hit 2", "wait 2.7");
		Assert.Equal(1, PlayerPrefs.GetInt("lock"));
		Assert.False(Active("win"));
		Host.Command("wait 0.4");
		Assert.Equal("True False False 0", Active("win") + " " + Active("pauseb") + " " + Active("timeg") + " " + Time.timeScale);
		Host.Command("click pausp");
		Host.Command("wait 1");
		Assert.Equal(1, Shown("Unity Ads"));
		// A higher lock must survive winning level1 again.
		PlayerPrefs.SetInt("lock", 5);
		Play("level1", "hit 1", "hit 1", "hit 2", "hit 2");
		Assert.Equal(5, PlayerPrefs.GetInt("lock"));
	}

	[Fact]
	public void TimeRunningOutShowsLosePanelWithOneAdAndStopsTheTimer()
	{
		// wait 60 runs 600 frames; the ad line must appear only once even after 20 more.
		Play("level1", "hit 1", "hit 1", "wait 60");
		Assert.Equal("True 0 Timer: 0", Active("lose") + " " + Time.timeScale + " " + Text("timeg"));
		Host.Command("wait 2");
		Assert.Equal("Timer: 0", Text("timeg"));
		Assert.Equal(1, Shown("StartApp"));
	}

	[Fact]
	public void PauseFreezesTimeAndHoldsTheWinPanelUntilResumed()
	{
		// WaitForSeconds counts scaled deltaTime, so with timeScale 0 the win panel waits through
		// the 50 frames of wait 5 and shows only after resuming.
		Play("level1", "hit 1", "hit 1", "hit 2", "hit 2", "click pausb");
		Assert.Equal(1, Shown("AdBuddiz"));
		Assert.Equal("True False 0", Active("pausep") + " " + Active("timeg") + " " + Time.timeScale);
		Host.Command("wait 5");
		Assert.False(Active("win"));
		Host.Command("click pausp");
		Assert.Equal("False True 1", Active("pausep") + " " + Active("timeg") + " " + Time.timeScale);
		Host.Command("wait 3");
		Assert.True(Active("win"));
	}

	[Fact]
	public void BackKeyInLevelShowsExitPanelUntilNob()
	{
		Play("level1", "back");
		Assert.Equal(1, Shown("Unity Ads"));
		Assert.Equal("True False 0", Active("exitp") + " " + Active("pauseb") + " " + Time.timeScale);
		Host.Command("click nob");
		Assert.Equal("False True 1", Active("exitp") + " " + Active("pauseb") + " " + Time.timeScale);
	}

	[Fact]
	public void LevelButtonsRestartAdvanceQuitAndLeave()
	{
		Play("level2", "hit 1", "hit 1", "wait 1", "click restart");
		// Restarting level2 rebuilds it with three dinos and a full 60 s timer.
		Assert.Equal("level2 TOTAL:0/3 Timer: 60", Scene + " " + Text("total") + " " + Text("timeg"));
		Host.Command("click nextlevel");
		Assert.Equal("level3", Scene);
		Host.Command("click quite");
		Assert.True(Engine.quit);
		Host.Command("click mainmnu");
		Assert.Equal("load", Scene);
	}
}
