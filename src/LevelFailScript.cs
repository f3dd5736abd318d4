/*
 * Builds and runs the level-failed overlay. Start sizes each GUITexture from the screen size and
 * parks the panel and buttons off-screen, so nothing shows until another script calls showpage
 * through the static me reference. showpage pauses the game, fades in a dark backdrop, slides the
 * panel and buttons into view one after another, and later calls delayrunaction for the ad and
 * Android call. Update ignores taps until showpage has set pageenabled, then sends each tap to the
 * button under it.
 */
using UnityEngine;
using System;
using AppodealAds.Unity.Api;
public class LevelFailScript : MonoBehaviour {
	bool pageenabled;
	GUITexture blackbg;
	GUITexture background;
	GUITexture tryagain_btn;
	GUITexture moregames_btn;
	GUITexture homebtn;
	GUITexture storebtn; 
	/// <summary>
	/// Set in Start, so it stays null until this object's Start has run, and callers of showpage
	/// depend on that order.
	/// </summary>
	public static LevelFailScript me;
	
	
	
	void Start () { 
		me=this;
		pageenabled=false;
		
		blackbg=GameObject.Find("lf_bg_black").guiTexture;
		// pixelInset is in pixels while transform.position is in viewport units from 0 to 1, so
		// this inset at origin 0,0 covers the whole screen.
		blackbg.pixelInset=new Rect(0,0,Screen.width,Screen.height);
		blackbg.transform.position=new Vector3(0 , 0f, 1);
		
		background=GameObject.Find("lf_main").guiTexture;
		background.pixelInset=new Rect(0 , 0 , (Screen.width*0.75f) , (Screen.height*0.9f)); 
		// A y of 1.5 is above the top of the viewport, which keeps the panel hidden until showpage
		// moves it to 0.04.
		background.transform.position =new Vector3(0.12f , 1.5f ,1.1f); 
		
		tryagain_btn=GameObject.Find("tryagnbtn").guiTexture;
		// Both sides come from Screen.width, so the button stays square; for example, a 1280-pixel
		// width gives about 110 by 110 pixels.
		tryagain_btn.pixelInset= new Rect(0f,0f, (Screen.width*0.086f) , (Screen.width*0.086f));
		tryagain_btn.transform.position =new Vector3(0.38f , -1.22f,1.2f); 
		
		moregames_btn=GameObject.Find("moregameslf").guiTexture;
		moregames_btn.pixelInset= new Rect(0f,0f, (Screen.width*0.08f) , (Screen.width*0.08f));
		moregames_btn.transform.position =new Vector3(0.69f , -1.02f ,1.2f); 

		// Found as a child of this object, while the other textures are found by name across the
		// whole scene.
		homebtn=transform.FindChild("home_btn").guiTexture;
		homebtn.pixelInset=new Rect(0f,0f, (Screen.width*0.086f) , (Screen.width*0.086f)); 
		homebtn.transform.position =new Vector3(0.22f , -1.03f ,1.2f); 
		homebtn.enabled=true;


		storebtn=GameObject.Find("store_btn").guiTexture;
		storebtn.pixelInset=new Rect(0f,0f, (Screen.width*0.09f) , (Screen.width*0.09f));
		
		
		// The larger z draws this button in front of the others, since GUITextures are drawn in
		// order of z.
		storebtn.transform.position =new Vector3(0.54f , -1.03f ,3f); 
		
	}
	
		
	public void showpage(){

		// Moving the store button back to its start point means each showing slides it in from the
		// same place.
		storebtn.transform.position =new Vector3(0.54f , -1.03f ,3f); 
		beepcontrol.obj.stopBeepSound();
		pageenabled=true;
		GameController.gamePaused=true;
		// The delays run from 0.5 to 1.2 s, with the last button arriving at 1.2 + 0.8 = 2.0 s, so
		// the call at 2.3 s comes after every button has landed.
		iTween.FadeTo(blackbg.gameObject, iTween.Hash("alpha", 0.5f, "time", 1));
		iTween.MoveTo(background.gameObject, iTween.Hash("y", 0.04f, "time", 1)); 
		iTween.MoveTo(tryagain_btn.gameObject, iTween.Hash("y", 0.23f, "time", 0.8, "delay", 0.5f,"easeType","easeOutBack") ); 
		iTween.MoveTo(moregames_btn.gameObject, iTween.Hash("y", 0.22f, "time",0.8f, "delay", 0.7f,"easeType","easeOutBack"));
		iTween.MoveTo(homebtn.gameObject, iTween.Hash("y", 0.23f, "time", 0.8f, "delay", 0.9f,"easeType","easeOutBack"));
		iTween.MoveTo(storebtn.gameObject, iTween.Hash("y", 0.22f, "time", 0.8f , "delay", 1.2f,"easeType","easeOutBack"));
		
		Invoke("delayrunaction",2.3f);
	}
	void delayrunaction(){
		// TestTimer counts seconds since its last reset, so an ad is shown only when 60 or more
		// seconds have passed, and the reset starts the next wait.
		if(TestTimer.time1>=60){
			Appodeal.show(2);
			TestTimer.instance.ResetTimer();
		}
		AndroidJavaClass javaGW = new AndroidJavaClass("com.example.passmsg.MainActivity");  
		javaGW.CallStatic("GPLUS", "true");

	}
	void Update () { 
		if(pageenabled){
			if(Input.GetMouseButtonDown(0))
			{ 
				// Taps are dropped while the more-games view is open, so they can't press buttons
				// hidden behind it.
				if(!WebViewTest.ismoreGamesShowing){
					if(tryagain_btn.GetScreenRect().Contains(Input.mousePosition)){
						// Only the level numbers listed here reload a scene. Any other value of
						// currentLevel leaves the try-again tap with no effect.
						if(GameController.currentLevel==1){Application.LoadLevel("level1");}
						if(GameController.currentLevel==2){Application.LoadLevel("level2");}
						if(GameController.currentLevel==3){Application.LoadLevel("level3");}
						if(GameController.currentLevel==5){Application.LoadLevel("level5");}
						if(GameController.currentLevel==6){Application.LoadLevel("level6");}
						if(GameController.currentLevel==7){Application.LoadLevel("level7");}
						if(GameController.currentLevel==9){Application.LoadLevel("level9");}
						if(GameController.currentLevel==10){Application.LoadLevel("level10");}
						if(GameController.currentLevel==11){Application.LoadLevel("level11");}
						if(GameController.currentLevel==13){Application.LoadLevel("level13");}
						if(GameController.currentLevel==14){Application.LoadLevel("level14");}
						if(GameController.currentLevel==15){Application.LoadLevel("level15");}
					} 
					
					if(homebtn.GetScreenRect().Contains(Input.mousePosition)){Application.LoadLevel("menupage");} 
					
					if(storebtn.GetScreenRect().Contains(Input.mousePosition))
					{ 
						Application.LoadLevelAsync("store");
					}
					if(moregames_btn.GetScreenRect().Contains(Input.mousePosition)){ 
						gameConfigs.moreGames();
					}
				}
			} 
		}
	}
}
