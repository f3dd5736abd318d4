// Stand-in for the Play Games Services plug-in (PlayGameServices, GPGManager). There is no sign-in service
// here: authenticate signs the player in at once; unlocked achievements are kept and printed.
using System;
using System.Collections.Generic;
using UnityEngine;

public static class PlayGameServices {
	static bool signedIn;
	static readonly List<string> unlocked = new List<string>();

	internal static void Reset() {
		signedIn = false;
		unlocked.Clear();
	}

	public static void init(string clientId, bool requestAppStateScope, bool fetchMetadataAfterAuthentication, bool pauseUnityWhileShowingFullScreenViews) =>
		Debug.Log("play games: init");

	public static void authenticate() {
		signedIn = true;
		Debug.Log("play games: signed in");
		GPGManager.SignedIn("player");
	}

	public static bool isSignedIn() => signedIn;

	public static void unlockAchievement(string achievementId, bool showsCompletionNotification) {
		unlocked.Add(achievementId);
		Debug.Log("play games: unlocked " + achievementId);
	}

	public static void showLeaderboards() => Debug.Log("play games: leaderboards");

	public static void showAchievements() => Debug.Log("play games: achievements [" + string.Join(", ", unlocked) + "]");
}

public static class GPGManager {
	public static event Action<string> authenticationSucceededEvent;

	internal static void SignedIn(string playerId) => authenticationSucceededEvent?.Invoke(playerId);
}
