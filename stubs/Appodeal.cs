// Stand-in for the Appodeal ads plug-in: there are no ads here; the ad type asked for is printed.
using UnityEngine;

namespace AppodealAds.Unity.Api {
	public static class Appodeal {
		public static void show(int adTypes) => Debug.Log("appodeal: show " + adTypes);
	}
}
