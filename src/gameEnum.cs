using UnityEngine;



/// <summary>
/// Holds PlayerPrefs-style key names; changing a string loses previously saved values under the old
/// key.
/// </summary>
public class gameEnum : MonoBehaviour {


	public static string Score = "archeryscore";
	public static string LevelsUnlocked = "archerylocks";
	public static string Truck2UnLocked = "bow2buy";
	public static string Truck3UnLocked = "bow3buy";
	public static string Truck4UnLocked = "bow4buy";
	public static string Truck5UnLocked = "bow5buy";
	public static string NoAds = "NoAds";


	void Start () {
	
	}

}
