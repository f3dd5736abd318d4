/*
 * Draws a menu of OnGUI buttons at fixed pixel positions. The buttons load the store scene, share
 * a message through WhatsApp, Twitter or Facebook Messenger via gameConfigs.mee, open a promo-code
 * prompt on the Java side, or call GameConfigs2015.shareNew.
 */
using UnityEngine;











public class Menu1 : MonoBehaviour {
	public GUIStyle username_style;	
	
	// Use this for initialization
	void Start () {
		print ("this");
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	void OnGUI() {
		if(GUI.Button (new Rect (400,470,200,100), "Go Store")){
			Application.LoadLevel("store");
		}
		if(GUI.Button (new Rect (200,600,200,100), "Whatsapp")){
			gameConfigs.mee.shareWhatsapp("I am Playing this game http://share.example/mt/wa/");
		}
		if(GUI.Button (new Rect (10,600,150,100), "Twitter")){
			gameConfigs.mee.shareTwitter("I am Playing this game http://share.example/mt/tw/");
		}
		if(GUI.Button (new Rect (10,700,150,100), "FB Messenger")){
			gameConfigs.mee.shareFBMessenger("I am Playing this game http://share.example/mt/fm/");
		}
		if(GUI.Button (new Rect (100,470,200,100), "PromoCode")){
			// AndroidJavaClass calls into the Android Java side, passing the prompt text and a
			// second string to a static method.
			AndroidJavaClass javaGW = new AndroidJavaClass("com.example.passmsg.MainActivity");
			javaGW.CallStatic("showPromoCode", "Enter Promo code to Unlock All Levels..", "2015");
			
			Debug.Log("Game showPromo clicked.");


		}
		if(GUI.Button (new Rect (100,200,200,100), "FB Share")){
			GameConfigs2015.shareNew();
		}
		
	}
	
	
}
