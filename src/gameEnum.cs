/*
 * Holds shared static string keys for score, unlocked levels, four bows and an ads flag; Start
 * does nothing.
 */
using UnityEngine;



public class gameEnum : MonoBehaviour {


	public static string Score = "archeryscore";
	public static string LevelsUnlocked = "archerylocks";
	public static string Bow2UnLocked = "bow2buy";
	public static string Bow3UnLocked = "bow3buy";
	public static string Bow4UnLocked = "bow4buy";
	public static string Bow5UnLocked = "bow5buy";
	public static string NoAds = "NoAds";


	void Start () {
	
	}

}
