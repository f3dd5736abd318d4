/*
 * Runs the shared level-fail page actions on start and offers one button back to DummyMenu.
 */
using UnityEngine;

public class LevelFail : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		gameConfigs.mee.runActions (gameConfigs.LEVELFAIL_page);
	}

	void OnGUI () {
		if(GUI.Button (new Rect (50,50,100,100), "gotoMenu")){
			Application.LoadLevel("DummyMenu");
		}
	}
}
