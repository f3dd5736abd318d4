/*
 * Opens the store scene and answers purchases through GoogleIABManager.completePurchase or a
 * pre-filled GoogleIAB.inventory, then checks PlayerPrefs flags and which buy buttons remain.
 * AllBowsBought tests the buy flags of bows 2 to 6, since Enumerable.Range(2, 5) yields five
 * values from 2.
 */
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class StoreTests : HostTest {
	const string noAds = "com.daldalor.archeryshooter3d.noads";
	const string allBows = "com.daldalor.archeryshooter3d.unlockallbows";
	const string allBowsLevels = "com.daldalor.archeryshooter3d.unlockallbowsandlevels";

	static bool AllBowsBought => Enumerable.Range(2, 5).All(bow => PlayerPrefs.GetInt("bow" + bow + "buy") == 1);

	[Fact]
	public void UnpaidAnswerLeavesAllLockedAndLetsTheNextTapAskAgain() {
		// The two taps come in the same moment and only the first asks to buy; after a second's
		// wait the next tap asks again because no answer arrived.
		var printed = Run("load StoreScript", "wait 2.5", "tap buyNoAds", "tap buyAllBows");
		Assert.Single(Regex.Matches(printed, "purchaseProduct"));
		Assert.Contains("purchaseProduct " + noAds, printed);

		Assert.Contains("purchaseProduct " + allBows, Run("wait 1", "tap buyAllBows"));
		Assert.Equal("", PlayerPrefs.GetString("NoAds"));
		Assert.False(AllBowsBought);
		Assert.True(GameObject.Find("buyNoAds") && GameObject.Find("buyAllBows"));
	}

	[Fact]
	public void ACompletedPurchaseUnlocksWhatItNames() {
		Run("load StoreScript", "wait 2.5");
		GoogleIABManager.completePurchase(noAds);
		Assert.Equal("true", PlayerPrefs.GetString("NoAds"));
		Assert.False(GameObject.Find("buyNoAds"));
		Assert.True(GameObject.Find("buyAllBows"));
		GoogleIABManager.completePurchase(allBows);
		Assert.True(AllBowsBought);
		Assert.False(GameObject.Find("buyAllBows"));

		Engine.Reset();
		Run("load StoreScript", "wait 2.5");
		// The bows-and-levels product alone sets 15 unlocked levels, buys every bow and removes
		// both bow buttons, while no-ads stays on sale.
		GoogleIABManager.completePurchase(allBowsLevels);
		Assert.Equal(15, PlayerPrefs.GetInt("archerylocks"));
		Assert.True(AllBowsBought);
		Assert.False(GameObject.Find("buyAllBowsLevels") || GameObject.Find("buyAllBows"));
		Assert.True(GameObject.Find("buyNoAds"));
	}

	[Fact]
	public void ARestoredPurchaseUnlocksOnOpening() {
		// The purchase is in the inventory before the scene loads, so it unlocks without any wait.
		GoogleIAB.inventory.Add(new GooglePurchase { productId = allBows });
		Run("load StoreScript");
		Assert.True(AllBowsBought);
		Assert.False(GameObject.Find("buyAllBows"));
		Assert.True(GameObject.Find("buyNoAds"));
	}

	[Fact]
	public void HomeLeadsToTheMenuUnlessMoreGamesShows() {
		Run("load StoreScript", "wait 2.5");
		WebViewTest.ismoreGamesShowing = true;
		Assert.Equal("", Run("tap homebtn", "tap buyNoAds"));
		WebViewTest.ismoreGamesShowing = false;
		Run("tap homebtn");
		Assert.Equal("menupage", Application.requested);
	}
}
