/*
 * Each test boots main afresh through the Play constructor, then drives scenes with typed
 * commands. It checks what is shown, PlayerPrefs values, the current engine scene and the scripts'
 * static fields. Those static fields survive between tests, so tests that depend on them set them
 * first.
 */
using UnityEngine;
using Xunit;

/// <summary>The rules that the jobs rest on: the wrong inputs the scripts check.</summary>
public class Rules : Play {

	[Fact]
	public void LockedPickKeepsThePreviousChoice() {
		// On a fresh boot level two is locked, so clicking it keeps the earlier pick.
		Do("load level_selection", "click lvl2");
		Assert.Equal("level1", level_selection.loadlevel);
		Assert.True(Shown("lockbtn") && !Shown("unlokbtn"));
		Do("load levelslectionservival", "click lvl9", "click lvl10");
		Assert.Equal("Level9", levelslectionservival.loadlevel2);
		Assert.True(Shown("lockbtn"));
	}

	[Fact]
	public void NextWithNoChoiceLoadsNothing() {
		// loadlevel is static and may still hold a value from an earlier test, so it is cleared
		// here to model no choice.
		level_selection.loadlevel = null;
		Do("pref completed 12", "load level_selection", "click next");
		Assert.Equal("level_selection", Engine.Scene);
		levelslectionservival.loadlevel2 = "Level9";
		Do("load levelslectionservival", "click next");
		Assert.Equal("levelslectionservival", Engine.Scene);
	}

	[Fact]
	public void EscapeWhileTheObjectiveOrCountdownIsUpDoesNotPause() {
		Do("load level1", "key Escape");
		Assert.True(Shown("objectivepanal") && !Shown("Pausepanal"));
		Do("click okbtn3level2", "key Escape", "click Pause");
		Assert.True(Shown("three2Onepanal") && !Shown("Pausepanal"));
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void BuyingWithTooLittleCash() {
		Do("pref cash 8999", "load Store", "click ArrowNext", "click buy");
		Assert.True(Shown("notificationPanel") && !Shown("StoreBtns"));
		Assert.Equal((8999, 0), (PlayerPrefs.GetInt("cash"), PlayerPrefs.GetInt("car1")));
		Do("click RewardVideo");
		Assert.True(Shown("videoPanalLoadingFail") && !Shown("videoPanalLoading") && !Shown("notificationPanel"));
		Assert.Equal(8999, PlayerPrefs.GetInt("cash"));
		Do("click CrossBtn1");
		Assert.True(Shown("StoreBtns") && !Shown("videoPanalLoadingFail"));
	}

	[Fact]
	public void NextOnACarNotOwnedStays() {
		Do("load Store", "click ArrowNext", "click Next");
		Assert.Equal("Store", Engine.Scene);
		Assert.Equal(1, PlayerPrefs.GetInt("SelectedCar"));
	}

	[Fact]
	public void SecondVisitToStoreServesTheNewScreen() {
		// Going to main and back makes the second Store load's objects the live ones, and
		// PanCamera.instance must point at that new camera.
		Do("load Store", "load main", "load Store", "click ArrowNext", "click buy", "click RewardVideo");
		Assert.True(Shown("videoPanalLoadingFail"));
		Assert.Equal(Find("PanCamera").GetComponent<PanCamera>(), PanCamera.instance);
	}

	[Fact]
	public void LeavingACheckpointBeforeHalfASecondCancelsIt() {
		// Leaving after 0.3 s is under the half-second hold, and the extra second shows the
		// checkpoint does not advance later.
		Do("load level1", "click okbtn1", "click okbtn2", "enter point1 car1", "wait 0.3", "exit point1 car1", "wait 1");
		Assert.True(Shown("point1") && !Shown("point2"));
		Assert.Equal(0, ArrowLookAt.i);
	}

	[Fact]
	public void TheBarDrainsOutsideTheSpot() {
		Do("load level1", "click okbtn1", "click okbtn2", "enter point1 car1", "wait 0.5", "enter point2 car1", "wait 2", "exit point2 car1");
		Assert.False(Shown("pimage"));
		Do("wait 1");
		// One second after leaving, a quarter of the bar remains (within 0.02), and two more
		// seconds empty it.
		Assert.Equal(0.25, Fill("imageprocess"), 0.02);
		Do("wait 2");
		Assert.Equal(0, Fill("imageprocess"));
	}

	[Fact]
	public void TimeUpGivesOneBanner() {
		Do("load level1", "click okbtn1", "click okbtn2");
		// gameTime 1 makes time run out inside the three-second wait, and clearing the log first
		// means Count sees only banners from then on.
		Find("Timer").GetComponent<Timer>().gameTime = 1;
		log.Clear();
		Do("wait 3");
		Assert.Equal(1, Count("ads: showBanner"));
	}
}
