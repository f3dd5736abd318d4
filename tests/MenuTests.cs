/*
 * Drives menu scenes through host commands and checks which level each tap requests, what gets
 * printed, and how sign-in and achievement unlocks respond. Shared static flags such as
 * WebViewTest.ismoreGamesShowing and GSConfig.isSignG are set directly to pick a case, and
 * HostTest resets the engine before each test.
 */
using UnityEngine;
using Xunit;

public class MenuTests : HostTest {
	[Fact]
	public void MenuTapsOpenTheirLevelsAndAreIgnoredWhileMoreGamesShows() {
		Assert.Contains("promo: runActions MENU_page", Run("load menuPageNew gameConfigs", "wait 2"));
		Run("tap play_btn");
		Assert.Equal("chapterselection", Application.requested);
		Run("tap settings_btn");
		Assert.Equal("setting", Application.requested);
		Run("tap store_btn");
		Assert.Equal("store", Application.requested);
		Assert.Contains("promo: moreGames", Run("tap moregames_btn"));

		// While the more-games view counts as showing, both taps print nothing and the last
		// requested level stays store.
		WebViewTest.ismoreGamesShowing = true;
		Assert.Equal("", Run("tap play_btn", "tap moregames_btn"));
		Assert.Equal("store", Application.requested);

		// Without a gameConfigs in the scene the menu's actions are skipped.
		Assert.DoesNotContain("runActions", Run("load menuPageNew", "wait 2.1"));
	}

	[Fact]
	public void AchievementsIconSignsInFirstAndShowsAchievementsNext() {
		Run("load menuScriptNSR", "wait 2");
		Assert.True(GameObject.Find("particles"));
		Assert.Contains("play games: signed in", Run("tap achive"));
		var printed = Run("tap achive");
		Assert.Contains("play games: achievements", printed);
		Assert.DoesNotContain("signed in", printed);
	}

	[Fact]
	public void FindAndFitScalesAPieceToTheScreenWidth() {
		new GameObject("piece").AddComponent<GUITexture>().pixelInset = new Rect(0, 0, 256, 128);
		Screen.width = 640;
		// A 256×128 piece fitted on a 640-wide screen comes out 128×64: a fifth of the screen
		// width, with the 2:1 aspect kept.
		var fitted = GUIUtils.FindAndFit("piece").pixelInset;
		Assert.Equal(128, fitted.width, 3);
		Assert.Equal(64, fitted.height, 3);
	}

	[Fact]
	public void SignInSetsIsSignGAndEachUnlockCountGivesItsAchievement() {
		GSConfig.isSignG = false;
		Run("load GSConfig menuScriptNSR", "wait 3", "tap leader");
		Assert.True(GSConfig.isSignG);
		// Each pair is an archerylocks count and the achievement number it must unlock; 3 matches
		// none of them and unlocks nothing.
		foreach (var (levels, achievement) in new[] { (2, 1), (5, 2), (8, 3), (12, 4), (15, 5) })
			Assert.Contains($"unlocked YOUR_ACHIEVEMENT_{achievement}_ID", Run($"set archerylocks {levels}", "send checkAchievments"));
		Assert.DoesNotContain("unlocked", Run("set archerylocks 3", "send checkAchievments"));

		// Once its scene is gone, GSConfig no longer listens for sign-in.
		GSConfig.isSignG = false;
		Run("load gameConfigs");
		PlayGameServices.authenticate();
		Assert.False(GSConfig.isSignG);
	}
}
