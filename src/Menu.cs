/*
 * A test menu drawn with immediate-mode GUI. Start runs gameConfigs' menu-page actions, and its
 * buttons load the Ingame or store scene or ask the Android activity to show a promo-code prompt.
 */
using UnityEngine;


public class Menu : MonoBehaviour {

	public GUIStyle username_style;
	void Start(){

		gameConfigs.mee.runActions (gameConfigs.MENU_page);
	}

			void Update () {
		
		
		}

		/// <summary>
		/// OnGUI can run several times per frame, and GUI.Button returns true only for the event
		/// that completes a click.
		/// </summary>
		void OnGUI(){
				if(GUI.Button (new Rect(10,70,200,100),"InGame")){
			Application.LoadLevel ("Ingame");}


		if(GUI.Button (new Rect(400,470,200,100),"Go Store")){
			Application.LoadLevel ("store");
		}
		
		if(GUI.Button (new Rect(600,470,200,100),"PromoCode")){
			AndroidJavaClass javaGW = new AndroidJavaClass("com.example.passmsg.MainActivity");
			javaGW.CallStatic("showPromoCode","Enter Promo code to Unlock All Levels..","2015");
			Debug.Log("Renlatia showPromo clicked.");
		} 



		}
	}
