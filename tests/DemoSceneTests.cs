/*
 * Each row loads a scene with a gameConfigs object, expects the promo log to run that scene's page
 * actions, then taps one button and checks the level requested. Menu1's share buttons must print
 * their own share calls.
 */
using UnityEngine;
using Xunit;

public class DemoSceneTests : HostTest {
	[Theory]
	[InlineData("Menu", "MENU_page", "InGame", "Ingame")]
	[InlineData("Ingame", "INGAME_page", "LevelComplete", "LevelComplete")]
	[InlineData("LevelComplete", "LEVELCOMPLETE_page", "gotoMenu", "DummyMenu")]
	[InlineData("LevelFail", "LEVELFAIL_page", "gotoMenu", "DummyMenu")]
	public void SceneRunsItsPageActionsAndItsButtonOpensItsLevel(string scene, string page, string button, string level) {
		Assert.Contains("promo: runActions " + page, Run($"load {scene} gameConfigs"));
		Run("tap " + button);
		Assert.Equal(level, Application.requested);
	}

	[Fact]
	public void Menu1SharesItsOwnTexts() {
		var printed = Run("load Menu1 gameConfigs", "tap Whatsapp", "tap FB Share");
		Assert.Contains("promo: shareWhatsapp I am Playing this game http://share.example/mt/wa/", printed);
		Assert.Contains("promo: shareNew", printed);
	}
}
