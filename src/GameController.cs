using UnityEngine;

/// <summary>
/// The game's state that the pages read and write between levels.
/// </summary>
public class GameController : MonoBehaviour {
	public static bool gamePaused;
	public static int score;
	public static int bonusscore;
	public static int coinsearned;
	public static int totalscore;
	public static int moneyavailable;
	public static int currentLevel;
	public static int leveltoload;
	public static int bowStrength;
	public static int timer;
	public static int startTime;
}
