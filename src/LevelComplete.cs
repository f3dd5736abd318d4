/*
 * Runs the shared level-complete page actions on start and offers one button that loads the
 * DummyMenu scene.
 */
using UnityEngine;

public class LevelComplete : MonoBehaviour {
	GameObject promo;
	
	// Use this for initialization
	void Start () {
		gameConfigs.mee.runActions (gameConfigs.LEVELCOMPLETE_page);
	}
	void OnGUI () {
		if(GUI.Button (new Rect (50,50,100,100), "gotoMenu")){
			Application.LoadLevel("DummyMenu");
		}
	}
}
