/*
 * Starts Google Play Games Services when the object starts and records a successful sign-in in the
 * static isSignG flag. checkAchievments unlocks one achievement chosen from the saved
 * "archerylocks" value.
 */
using UnityEngine;

public class GSConfig : MonoBehaviour {
    public static string LB_1 = "YOUR_LEADERBOARD_ID";
    public static string ACH_1 = "YOUR_ACHIEVEMENT_1_ID";
    public static string ACH_2 = "YOUR_ACHIEVEMENT_2_ID";
    public static string ACH_3 = "YOUR_ACHIEVEMENT_3_ID";
    public static string ACH_4 = "YOUR_ACHIEVEMENT_4_ID";
    public static string ACH_5 = "YOUR_ACHIEVEMENT_5_ID";

    // Use this for initialization
    void Start()
    {
		PlayGameServices.init("YOUR_PLAY_GAMES_APP_ID", true, true, true);    
        // The handler is removed again in OnDisable, so the event stops calling into this object
        // once it is disabled.
        GPGManager.authenticationSucceededEvent += authenticationSucceededEvent;
        Debug.Log("intialized google");
    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnDisable()
    {
        GPGManager.authenticationSucceededEvent -= authenticationSucceededEvent;
    }

    /// <summary>
    /// Set by the sign-in handler; nothing here clears it.
    /// </summary>
    public static bool isSignG;

    private void authenticationSucceededEvent(string param)
    {
        isSignG = true;
        Debug.Log("authenticated by google");
    }

    public static void checkAchievments()
    {
        // Only an exact match unlocks anything. Values 2, 5, 8, 12 and 15 map to the first through
        // fifth achievement, and any other value unlocks nothing. Because of the else-if chain, at
        // most one achievement is unlocked per call.
        if (PlayerPrefs.GetInt("archerylocks") == 2)
        {
            PlayGameServices.unlockAchievement(ACH_1, true);
        }
        else if (PlayerPrefs.GetInt("archerylocks") == 5)
        {
            PlayGameServices.unlockAchievement(ACH_2, true);
        }
        else if (PlayerPrefs.GetInt("archerylocks") == 8)
        {
            PlayGameServices.unlockAchievement(ACH_3, true);
        }
        else if (PlayerPrefs.GetInt("archerylocks") == 12)
        {
            PlayGameServices.unlockAchievement(ACH_4, true);
        }
        else if (PlayerPrefs.GetInt("archerylocks") == 15)
        {

            PlayGameServices.unlockAchievement(ACH_5, true);
        }
    }

}
