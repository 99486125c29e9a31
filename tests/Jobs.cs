/*
 * Checks the game's jobs end to end. Each test gives host command lines such as load, click or
 * wait, then asserts on what is shown, on counted log lines, saved values and static fields of the
 * scripts, and on the current scene. The scenes come from Scenes.Build, so the positions and
 * starting states asserted here follow from it. Tests that play a level first use StartPlay to get
 * past the objective and help panels.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>One test a job of the jobs list, through the host's scenes.</summary>
public class Jobs : Play {

	const string Level = "level1";

	void StartPlay() { Do("load " + Level, "click okbtn1", "click okbtn2"); }

	[Fact]
	public void MainMenu() {
		Do("click setting");
		Assert.True(Shown("settingpanal") && !Shown("mainpanal"));
		// The button sound is expected only once SoundStatus is ON: none here, and one after the
		// pref set below.
		Assert.Equal(0, Count("sound: btnsound"));
		Do("key Escape");
		Assert.True(!Shown("settingpanal") && Shown("mainpanal"));
		Do("pref SoundStatus ON", "key Escape");
		Assert.True(Shown("Exit_pannel") && !Shown("mainpanal"));
		Assert.Equal(1, Count("sound: btnsound"));
		Do("key Escape");
		Assert.False(Shown("Exit_pannel"));
		Do("click share", "click more");
		Assert.Contains(log, l => l.StartsWith("share: ") && l.Contains("http"));
		Assert.Contains(log, l => l.StartsWith("url: "));
		Do("click exit", "click yes");
		Assert.True(Engine.Quit);
		Do("click playgame");
		Assert.Equal("Store", Engine.Scene);
	}

	[Fact]
	public void OtherMenu() {
		Do("load manumanager", "click exit");
		Assert.True(Shown("Exit_pannel"));
		Do("click no");
		Assert.False(Shown("Exit_pannel"));
		Do("click yes");
		Assert.True(Engine.Quit);
		Do("click playgame");
		Assert.Equal("LoadingScene", Engine.Scene);
	}

	[Fact]
	public void CarStore() {
		Do("pref cash 10000", "load Store", "click ArrowPrevious");
		// Going back from the start is expected to show price 112000. Two steps forward reach
		// car1, which costs 9000, since buying it leaves 1000 of the 10000 cash.
		Assert.Equal("112000", Text("priceTxt"));
		Do("click ArrowNext", "click ArrowNext");
		Assert.True(Shown("BuyBtn") && Shown("priceTag"));
		Do("click buy");
		Assert.Equal(1, PlayerPrefs.GetInt("car1"));
		Assert.Equal(1000, PlayerPrefs.GetInt("cash"));
		Assert.False(Shown("BuyBtn"));
		Assert.Equal("1000", Text("currentCash"));
		Do("wait 2");
		Vector3 camera = Find("Main Camera").transform.position;
		// Scenes places car1 at x = 1 * 10, so after 2 s the camera is expected to be over it.
		Assert.Equal(10, camera.x, 0.01);
		Do("click Next");
		Assert.Equal("level_selection", Engine.Scene);
		Assert.Equal(1, PlayerPrefs.GetInt("SelectedCar"));
		Do("load Store", "key Escape");
		Assert.Equal("main", Engine.Scene);
		Do("load Store", "click Back");
		Assert.Equal("main", Engine.Scene);
	}

	[Fact]
	public void CareerLevelPicker() {
		Do("pref completed 3", "load level_selection");
		// completed 3 opens the level after Level3, as Levels numbers them from 0.
		Assert.Equal("level4", level_selection.loadlevel);
		// btn4 sits at (75, 0, 0) in the grid Scenes lays out, and the glow is expected there.
		Assert.Equal(Find("btn4").transform.localPosition, Find("glow").transform.localPosition);
		Do("click lvl2");
		Assert.Equal("level2", level_selection.loadlevel);
		Assert.True(Shown("unlokbtn") && !Shown("lockbtn"));
		Assert.Equal(Find("btn2").transform.localPosition, Find("glow").transform.localPosition);
		Do("click Right", "click Right");
		Assert.Equal(1, Count("animation: panelanimationLeft"));
		Assert.True(Shown("leftarrowbtn") && !Shown("rightarrowbtn"));
		Do("click Left");
		Assert.Equal(1, Count("animation: panelAnimationRight"));
		Do("click next");
		Assert.Equal("loadingScene", Engine.Scene);
		Do("load level_selection", "key Escape");
		Assert.Equal("Store", Engine.Scene);
		Assert.Null(level_selection.loadlevel);
	}

	[Fact]
	public void LoadingScreen() {
		level_selection.loadlevel = "level2";
		// Scaled and real time match here, so 1.5 s is 75 frames. The ad is expected between 1.5
		// and 1.6 s, and the level load between 3.9 and 4.0 s.
		Do("load loadingScene", "wait 1.5");
		Assert.Equal(0, Count("ads: ShowInterstitail"));
		Do("wait 0.1");
		Assert.Equal(1, Count("ads: ShowInterstitail"));
		Do("wait 2.3");
		Assert.Equal("loadingScene", Engine.Scene);
		Do("wait 0.1");
		Assert.Equal("level2", Engine.Scene);
	}

	[Fact]
	public void SurvivalPicker() {
		Do("pref servivalcompleted 17", "load levelslectionservival", "click lvl11");
		// The lvl12 click is expected to show the lock and keep Level11 chosen.
		Assert.Equal("Level11", levelslectionservival.loadlevel2);
		Do("click lvl12");
		Assert.Equal("Level11", levelslectionservival.loadlevel2);
		Assert.True(Shown("lockbtn") && !Shown("unlokbtn"));
		Do("click next");
		Assert.Equal("loadingServival", Engine.Scene);
		Do("load levelslectionservival", "key Escape");
		Assert.Equal("Modes", Engine.Scene);
		Do("load levelslectionservival", "click home");
		Assert.Equal("main", Engine.Scene);
	}

	[Fact]
	public void SurvivalLoading() {
		levelslectionservival.loadlevel2 = "Level12";
		Do("load loadingServival", "wait 3.9");
		Assert.Equal("loadingServival", Engine.Scene);
		Do("wait 0.1");
		Assert.Equal("Level12", Engine.Scene);
	}

	[Fact]
	public void LevelFlow() {
		Do("pref SoundStatus ON", "load " + Level);
		Assert.True(Shown("objectivepanal") && !Shown("gameplay"));
		// The objective panel is expected to hold time scale at 0 until okbtn2.
		Assert.Equal(0, Time.timeScale);
		Do("click okbtn1");
		Assert.True(Shown("Helppanal") && !Shown("objectivepanal"));
		Do("click okbtn2");
		Assert.True(Shown("three2Onepanal") && Shown("gameplay") && !Shown("Helppanal"));
		Assert.Equal(1, Time.timeScale);
		Do("wait 2.5");
		Assert.Equal(new[] { 1, 1, 1 }, new[] { Count("sound: three"), Count("sound: two"), Count("sound: one") });
		Assert.False(Shown("three2Onepanal"));
		Do("key Escape");
		Assert.True(Shown("Pausepanal") && !Shown("gameplay"));
		Assert.Equal((0f, 0f), (Time.timeScale, AudioListener.volume));
		Do("key Escape");
		Assert.True(!Shown("Pausepanal") && Shown("gameplay"));
		Assert.Equal((1f, 1f), (Time.timeScale, AudioListener.volume));
		// Pressing both sides is expected to show Ow. Releasing the right side and pressing left
		// alone hides it.
		Do("click GameManager RightDown", "click GameManager LeftDown");
		Assert.True(Shown("Ow"));
		Do("click GameManager RightUp", "click GameManager LeftDown");
		Assert.False(Shown("Ow"));
		Do("click Pause", "click restart");
		Assert.Equal(Level, Engine.Scene);
		Assert.True(Shown("objectivepanal") && !Shown("Pausepanal"));
		Do("click main_menu");
		Assert.Equal("main", Engine.Scene);
		Do("load " + Level, "click next_level");
		Assert.Equal("level_selection", Engine.Scene);
	}

	[Fact]
	public void TimerCountsDown() {
		Do("load " + Level);
		var timer = Find("Timer").GetComponent<Timer>();
		// Time scale is still 0, so 75.438 s is expected to stay unchanged through the wait, shown
		// as 01, 15 and 43 hundredths.
		timer.gameTime = 75.438f;
		Do("wait 1");
		Assert.Equal("01 15 43", Text("mins") + " " + Text("secs") + " " + Text("MilliSecs"));
		Do("click okbtn1", "click okbtn2", "wait 1.24");
		Assert.Equal("01 14 17", Text("mins") + " " + Text("secs") + " " + Text("MilliSecs"));
		// With one second left, a single frame is expected to bring up the fail panel. Time scale
		// drops to 0 only within the next 0.6 s.
		timer.gameTime = 1;
		Do("wait 0.02");
		Assert.True(Shown("levelFail") && !Shown("gameplay"));
		Assert.Equal("00 00 00", Text("mins") + " " + Text("secs") + " " + Text("MilliSecs"));
		Assert.Equal(1, Time.timeScale);
		Do("wait 0.6");
		Assert.Equal(0, Time.timeScale);
	}

	[Fact]
	public void ChosenCar() {
		Do("pref SelectedCar 3", "load " + Level);
		// SelectedCar 3 is expected to show car4 alone, as Scenes also takes car number
		// SelectedCar + 1 for the camera.
		Assert.Equal(new[] { false, false, false, true, false }, new[] { "car1", "car2", "car3", "car4", "car5" }.Select(Shown));
	}

	[Fact]
	public void Checkpoints() {
		StartPlay();
		Do("enter point1 car1", "wait 0.5");
		Assert.True(!Shown("point1") && Shown("point2"));
		Assert.Equal(1, ArrowLookAt.i);
	}

	[Fact]
	public void ParkingSpot() {
		StartPlay();
		Do("enter point1 car1", "wait 0.5", "enter point2 car1", "wait 2");
		Assert.True(Shown("pimage"));
		// The fill is expected at half after 2 s in the spot, and the level to complete between
		// 4.9 and 5.1 s.
		Assert.Equal(0.5, Fill("imageprocess"), 0.01);
		Do("wait 2", "wait 0.9");
		Assert.True(Shown("point2"));
		Do("wait 0.2");
		Assert.True(!Shown("point2") && Shown("levelComplete") && !Shown("pimage"));
		Assert.Equal(0, Fill("imageprocess"));
		Assert.Equal(2, ArrowLookAt.i);
	}

	[Fact]
	public void GuideArrow() {
		StartPlay();
		// The arrow sits at the origin and point1 at (20, 0, 0), so it faces (1, 0, 0). After
		// point1 it faces point2 at (0, 0, -30), giving (0, 0, -1).
		Assert.Equal(new Vector3(1, 0, 0), Find("arrow").transform.forward);
		Do("enter point1 car1", "wait 0.5");
		Assert.Equal(new Vector3(0, 0, -1), Find("arrow").transform.forward);
	}

	[Fact]
	public void Limo() {
		StartPlay();
		var limo = Find("limo").GetComponent<limo>();
		Do("enter limo car1");
		Assert.True(limo.isTriggered);
		Do("exit limo car1");
		Assert.False(limo.isTriggered);
		Do("click limo LeftDown", "click limo RightDown");
		Assert.False(Shown("Ow"));
		Do("click limo LeftDown");
		Assert.True(Shown("Ow"));
		Do("click limo LeftUp");
		Assert.False(Shown("Ow"));
	}

	[Fact]
	public void Stag() {
		StartPlay();
		// A pedestrian hit is not expected to kill the stag; car1, which Scenes tags Player, is.
		Do("hit stag pedestrian");
		Assert.Equal(0, Count("animation: death"));
		Do("hit stag car1");
		Assert.Equal(1, Count("animation: death"));
		Assert.Equal(Find("stag").transform, Find("blood(Clone)").transform.parent);
		Do("wait 1");
		// Both are expected gone after 1 s. The engine removes a destroyed object's children with
		// it.
		Assert.Null(Find("stag"));
		Assert.Null(Find("blood(Clone)"));
	}

	[Fact]
	public void Pedestrians() {
		StartPlay();
		float z = Find("pedestrian").transform.position.z;
		Do("wait 1");
		Assert.Equal(5, Find("pedestrian").transform.position.z - z, 0.01);
		Do("enter stop car1", "enter stop pedestrian");
		Assert.Null(Find("pedestrian"));
		Assert.True(Shown("car1"));
	}

	[Fact]
	public void SoundSetting() {
		float Volume() { return Find("music").GetComponent<AudioSource>().volume; }
		Do("pref SoundStatus ON", "load " + Level);
		Assert.Equal(1, Volume());
		Do("pref SoundStatus OFF", "load " + Level);
		Assert.Equal(0, Volume());
		Do("pref SoundStatus other", "load " + Level);
		// A status other than ON or OFF is expected to leave the 0.5 that Scenes sets on the music
		// source.
		Assert.Equal(0.5f, Volume());
	}

	[Fact]
	public void ChildCamera() {
		Do("pref SelectedCar 1", "load " + Level);
		Transform camera = Find("camera").transform;
		Assert.Equal(Find("car2").transform, camera.parent);
		Vector3 toCar = (Find("car2").transform.position - camera.position).normalized;
		// The two are compared as text rounded to two decimals, so float noise in the direction
		// does not fail the check.
		Assert.Equal(toCar.ToString(), camera.forward.ToString());
	}
}
