// Stand-in for the cross-promotion ads plug-in (gameConfigs, GameConfigs2015, WebViewTest). There is no ad
// server and no web view here: each call prints what was asked, and ismoreGamesShowing stays false unless
// something sets it.
using UnityEngine;

public class gameConfigs : MonoBehaviour {
	public static gameConfigs mee;

	public static string MENU_page = "MENU_page";
	public static string INGAME_page = "INGAME_page";
	public static string LEVELCOMPLETE_page = "LEVELCOMPLETE_page";
	public static string LEVELFAIL_page = "LEVELFAIL_page";

	void Awake() {
		mee = this;
	}

	public void runActions(string page) => print("promo: runActions " + page);

	public static void moreGames() => print("promo: moreGames");

	public void shareWhatsapp(string text) => print("promo: shareWhatsapp " + text);

	public void shareTwitter(string text) => print("promo: shareTwitter " + text);

	public void shareFBMessenger(string text) => print("promo: shareFBMessenger " + text);
}

public static class GameConfigs2015 {
	public static void shareNew() => Debug.Log("promo: shareNew");
}

public static class WebViewTest {
	public static bool ismoreGamesShowing;
}
