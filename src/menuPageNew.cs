/*
 * Runs the main menu screen. Start slides or fades each title piece and button into place with
 * iTween on staggered delays. Update turns taps on the play, settings and store buttons into
 * asynchronous scene loads, and a tap on the more-games button into gameConfigs.moreGames. Two
 * seconds after Start, delayrunaction passes MENU_page to gameConfigs.mee.runActions, and taps are
 * ignored while WebViewTest.ismoreGamesShowing is true.
 */
using System;
using UnityEngine;

public class menuPageNew : MonoBehaviour {
	private GUITexture t1;
	private GUITexture t2;
	private GUITexture t3;
	private GUITexture t4;
	private GUITexture t5;


	private GUITexture menubg;
	private GUITexture title_archery;
	private GUITexture play_glow;
	private GUITexture play_btn;
	private GUITexture moregames_btn;
	private GUITexture settings_btn;
	private GUITexture store_btn;
	private GUITexture title_3d;

	private GUITexture leaderboard_icon;
	private GUITexture achievement_icon;

	
	/// <summary>
	/// Static, so it counts menu visits for as long as the app runs; each Start adds one.
	/// </summary>
	public static int showedtimes = 0;
	
	private int timer = 110;
	
	// make every level available unlocked
	private void  UnlockAllLevels (){
		
		PlayerPrefs.SetInt("archerylocks", 2);
		PlayerPrefs.SetInt("archerylocks", 3);
		PlayerPrefs.SetInt("archerylocks", 4);
		PlayerPrefs.SetInt("archerylocks", 5);
		PlayerPrefs.SetInt("archerylocks", 6);
		PlayerPrefs.SetInt("archerylocks", 7);
		PlayerPrefs.SetInt("archerylocks", 8);
		PlayerPrefs.SetInt("archerylocks", 9);
		PlayerPrefs.SetInt("archerylocks", 10);
		PlayerPrefs.SetInt("archerylocks", 11);
		PlayerPrefs.SetInt("archerylocks", 12);
		PlayerPrefs.SetInt("archerylocks", 13);
		PlayerPrefs.SetInt("archerylocks", 14);
		PlayerPrefs.SetInt("archerylocks", 15);

		PlayerPrefs.SetInt("archerymoney", 100000);
		
		GameController.moneyavailable = PlayerPrefs.GetInt("archerymoney");
	}
	
	void Start(){
		
		t1 = GUIUtils.FindAndFit("t1");
		// iTween positions a GUITexture in viewport fractions from 0 to 1, so y 0.75 is three
		// quarters up the screen; easeInBack pulls back slightly before moving.
		iTween.MoveTo(t1.gameObject, iTween.Hash("y",0.75,"time",0.5f,"easeType",iTween.EaseType.easeInBack));
		
		
		t2 = GUIUtils.FindAndFit("t2");
		iTween.MoveTo(t2.gameObject, iTween.Hash("x",0.2,"time",0.7f,"easeType",iTween.EaseType.easeInBack));
		
		
		t3 = GUIUtils.FindAndFit("t3");
		// Fades in from the current alpha. The delays across these calls run from 0 to 1.4
		// seconds, so the pieces arrive one after another.
		iTween.FadeTo(t3.gameObject, iTween.Hash("alpha",1,"delay",0.8f));
		
		
		t4 = GUIUtils.FindAndFit("t4");
		iTween.MoveTo(t4.gameObject, iTween.Hash("x",0.25f,"delay",1,"time",0.2f,"easeType",iTween.EaseType.easeInBack));
		
		
		t5 = GUIUtils.FindAndFit("t5");
		iTween.FadeTo(t5.gameObject, iTween.Hash("alpha",1,"delay",1.2f));
		menubg = GameObject.Find("menubg").guiTexture;
		// A full-screen pixel inset at position 0 makes the background cover the screen; alpha is
		// zeroed first so the half-second fade starts from invisible.
		menubg.pixelInset = new Rect(0,0,Screen.width,Screen.height);
		menubg.transform.position = new Vector3(0,0,0);
		Color tempcolor = menubg.color;
		tempcolor.a = 0;
		menubg.color = tempcolor;
		iTween.FadeTo(menubg.gameObject, iTween.Hash("alpha",1,"time",0.5f));
		
		play_btn = GameObject.Find("play_btn").guiTexture;
		play_btn = GUIUtils.FindAndFit("play_btn");
		play_btn.transform.position = new Vector3(0.41f,0.17f,0.2f);
		// A GUITexture's size is its pixel inset plus localScale times the screen size, so the
		// negative scale starts the button smaller than its inset. ScaleTo 0 grows it to full
		// inset size while it fades to 0.6 alpha.
		play_btn.transform.localScale = new Vector3(-0.2f,-0.1f,1);
		iTween.FadeTo(play_btn.gameObject, iTween.Hash("alpha",0.6f,"time",0.5f,"delay",1.4f));
		iTween.ScaleTo(play_btn.gameObject,iTween.Hash("x",0,"y",0,"time",0.5f,"delay",1.4f));
		
		settings_btn = GameObject.Find("settings_btn").guiTexture;
		settings_btn = GUIUtils.FindAndFit("settings_btn");
		// y -1 starts the button one screen height below view before it rises to 0.03.
		settings_btn.transform.position = new Vector3(0.26f,-1,0.3f);
		iTween.MoveTo(settings_btn.gameObject, iTween.Hash("y",0.03,"time",0.5f,"easeType","easeOutExpo","delay",1.1f));
		
		
		moregames_btn = GameObject.Find("moregames_btn").guiTexture;
		moregames_btn = GUIUtils.FindAndFit("moregames_btn");
		moregames_btn.transform.position = new Vector3(0.46f,-1,0.3f);
		iTween.MoveTo(moregames_btn.gameObject, iTween.Hash("y",0.03,"time",0.5f,"easeType","easeOutExpo","delay",1.2f));
		
		store_btn = GameObject.Find("store_btn").guiTexture;
		store_btn = GUIUtils.FindAndFit("store_btn");
		store_btn.transform.position = new Vector3(0.67f,-1,0.3f);
		iTween.MoveTo(store_btn.gameObject, iTween.Hash("y",0.03,"time",0.5f,"easeType","easeOutExpo","delay",1.3f));
		
		++showedtimes;

		// The latest intro tween, play_btn's, ends at 1.4 + 0.5 = 1.9 seconds, so this call lands
		// after all of them.
		Invoke("delayrunaction",2f);
		
	}//start 
	private void delayrunaction(){
		// runActions is skipped when gameConfigs.mee tests false.
		if(gameConfigs.mee)
		gameConfigs.mee.runActions(gameConfigs.MENU_page);
		// Cancels any other pending invoke of this method by name.
		CancelInvoke("delayrunaction");
	}
	void Update(){
		// Each button is tested on its own rather than with else-if, so a tap inside overlapping
		// rects acts on each. GetScreenRect and mousePosition are both in screen pixels.
		if( Input.GetMouseButtonDown(0) && !WebViewTest.ismoreGamesShowing){//if user taps
			if(play_btn.GetScreenRect().Contains(Input.mousePosition)){//iff he taps play btn
				// LoadLevelAsync starts loading without blocking, and this scene keeps running
				// until the load completes.
				Application.LoadLevelAsync("chapterselection");}

			if (moregames_btn.GetScreenRect().Contains(Input.mousePosition)) {
				print ("this is moregames button");
				gameConfigs.moreGames ();
			}

			if(settings_btn.GetScreenRect().Contains(Input.mousePosition)){
				Application.LoadLevelAsync("setting");}

			if(store_btn.GetScreenRect().Contains(Input.mousePosition)){
				Application.LoadLevelAsync("store");}
			
		}
	}

}
