/*
 * Sets GameController and TestTimer statics, loads a page scene, then sends messages, waits and
 * taps to check what is printed, saved to PlayerPrefs and requested next.
 */
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class PageTests : HostTest {
	[Fact]
	public void FailPageShowsAnAdFromSixtySecondsAndTryAgainReplaysTheLevel() {
		// 58 plus the 2.3 seconds waited passes 60, so the ad shows; the second round starts at 57
		// and ends at 59.3, below it, so only the GPLUS call appears.
		TestTimer.time1 = 58;
		GameController.currentLevel = 6;
		var printed = Run("load LevelFailScript beepcontrol TestTimer", "send showpage", "wait 2.3");
		Assert.True(GameController.gamePaused);
		Assert.Contains("appodeal: show 2", printed);
		Assert.Contains("java: com.example.passmsg.MainActivity.GPLUS(true)", printed);
		Assert.Equal(0, TestTimer.time1);

		Run("tap tryagnbtn");
		Assert.Equal("level6", Application.requested);

		TestTimer.time1 = 57;
		printed = Run("send showpage", "wait 2.3");
		Assert.DoesNotContain("appodeal", printed);
		Assert.Contains("GPLUS", printed);
	}

	[Fact]
	public void WinPageSavesItsTotalsOnce() {
		GameController.totalscore = 100;
		GameController.moneyavailable = 50;
		GameController.score = 30;
		GameController.bonusscore = 5;
		// showWinGame is sent twice, yet 135 is 100+30+5 and 80 is 50+30, so each total took the
		// score only once.
		Run("load GameWin beepcontrol", "send showWinGame", "send showWinGame");
		Assert.Equal(135, PlayerPrefs.GetInt("archeryscore"));
		Assert.Equal(80, PlayerPrefs.GetInt("archerymoney"));
		Assert.Equal("30", GameObject.Find("score_text").guiText.text);
		Run("wait 3", "tap home_btn");
		Assert.Equal("menupage", Application.requested);
	}

	[Fact]
	public void BonusPageAfterLevelFourUnlocksLevelFiveAndAsksForTheUpgrade() {
		GameController.currentLevel = 4;
		GameController.score = 20;
		GameController.totalscore = GameController.moneyavailable = 0;
		// With four levels unlocked and level 4 just finished, the next button must store five,
		// save the score and open the upgrade scene with level 5 queued.
		Run("set archerylocks 4", "load BonusLevelComplete beepcontrol", "send showPage", "wait 1", "tap bonus_nextbtn");
		Assert.Equal(5, PlayerPrefs.GetInt("archerylocks"));
		Assert.Equal(20, PlayerPrefs.GetInt("archeryscore"));
		Assert.Equal("upgrade", Application.requested);
		Assert.Equal(5, GameController.leveltoload);
	}

	[Fact]
	public void PopupTapUnpausesTheGameAndRestartsItsClock() {
		GameController.gamePaused = true;
		GameController.timer = 9;
		WebViewTest.ismoreGamesShowing = true;
		// The first tap falls while the more-games view shows and must leave the game paused; the
		// second, after it closes, unpauses and fades the popup to alpha 0 within the second
		// waited.
		Run("load bonusPopupScript", "wait 1.5", "tap bonus_popup");
		Assert.True(GameController.gamePaused);
		WebViewTest.ismoreGamesShowing = false;
		Run("tap bonus_popup", "wait 1");
		Assert.False(GameController.gamePaused);
		Assert.Equal(0, GameController.timer);
		Assert.Equal(1, GameController.startTime);
		Assert.Equal(0, GameObject.Find("bonus_popup").guiTexture.color.a);
	}

	[Theory]
	[InlineData(1, 4000, 1)]
	[InlineData(2, 4200, 2)]
	[InlineData(3, 4500, 3)]
	[InlineData(4, 4700, 4)]
	[InlineData(5, 4900, 5)]
	[InlineData(6, 4900, 6)]
	[InlineData(9, 5000, 1)]
	public void BowShowsOnlyTheChosenBowWithItsStrength(int bow, int strength, int shown) {
		BowSwitcher.currentBow = bow;
		Run("load BowSwitcher");
		Assert.Equal(strength, GameController.bowStrength);
		Assert.Equal(new[] { shown }, Enumerable.Range(1, 6).Where(i => GameObject.Find("bow" + i).renderer.enabled));
	}

	[Fact]
	public void BeepPlaysOnceAndTheTimerCountsAcrossScenesAndRestarts() {
		TestTimer.time1 = 60;
		// The second startBeepSound must not replay the sound; only stopping it first lets it play
		// again.
		Assert.Single(Regex.Matches(Run("load beepcontrol TestTimer", "send startBeepSound", "send startBeepSound"), "play beepsound"));
		Assert.Contains("play beepsound", Run("send stopBeepSound", "send startBeepSound"));

		// TestTimer keeps counting while another scene loads: 60 plus 2 and 1 seconds gives 63.
		Run("wait 2", "load gameConfigs", "wait 1");
		Assert.Equal(63, TestTimer.time1);
		Run("send ResetTimer", "wait 1");
		Assert.Equal(1, TestTimer.time1);
	}
}
