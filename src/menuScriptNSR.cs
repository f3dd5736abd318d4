/*
 * Runs an alternate main menu. Start sizes each GUITexture from the screen width, parks it
 * off-screen or shrunken, and animates it in with iTween on delays from 0.5 to 1.6 seconds. Update
 * counts frames down from 110 before switching on the particle effect. It maps taps to scene loads
 * for play, settings and store, and to PlayGameServices sign-in, leaderboards or achievements for
 * the two icons. Taps do nothing while WebViewTest.ismoreGamesShowing is true.
 */
using System;
using UnityEngine;

public class menuScriptNSR : MonoBehaviour {
	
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
	
	/// <summary>
	/// Counted in frames, not seconds; at 60 frames per second, 110 frames is just under two
	/// seconds.
	/// </summary>
	private int timer = 110;
	
	/// <summary>
	/// Public and set from outside this class; Update calls SetActive on it once timer reaches 0,
	/// so it must be set by then.
	/// </summary>
	public ParticleSystem particles;
	
	private soundcontroller sc;
	
	void Start(){

		print("allmenu");
		menubg = GameObject.Find("menubg").guiTexture;
		menubg.pixelInset = new Rect(0,0,Screen.width,Screen.height);
		menubg.transform.position = new Vector3(0,0,0);
		Color tempcolor = menubg.color;
		tempcolor.a = 0;
		menubg.color = tempcolor;
		iTween.FadeTo(menubg.gameObject, iTween.Hash("alpha",1,"time",0.5f));
		
		title_archery = GameObject.Find("title_archery").guiTexture;
		// Both sides are taken from Screen.width, so the title keeps its 0.55 by 0.3 shape on any
		// screen; x 1.05 starts it just past the right edge before it slides to 0.22.
		title_archery.pixelInset = new Rect(0,0,Screen.width*0.55f,Screen.width*0.3f);
		title_archery.transform.position = new Vector3(1.05f,0.49f,0.1f);
	
		iTween.MoveTo(title_archery.gameObject, iTween.Hash("x",0.22f,"time",1,"delay",0.5f,"easeType","easeOutExpo"));
		
		title_3d = GameObject.Find("title_3d").guiTexture;
		title_3d.pixelInset = new Rect(0,0,Screen.width*0.08f,Screen.width*0.08f);
		// x -0.1 starts it past the left edge; it slides to 0.67 over the same second as the
		// title.
		title_3d.transform.position = new Vector3(-0.1f,0.6f,0.1f);
		iTween.MoveTo(title_3d.gameObject, iTween.Hash("x",0.67f,"time",1,"delay",0.5f,"easeType","easeOutExpo"));
		
		play_glow = GameObject.Find("play_glow").guiTexture;
		play_glow.pixelInset = new Rect(0,0,Screen.width*0.25f,Screen.height*0.45f);
		play_glow.transform.position = new Vector3(0.4f,0.15f,0.1f);
		// Size is the pixel inset plus localScale times the screen size, so width starts at 0.25 -
		// 0.3 = -0.05 of the screen width, which shows nothing. It grows to the full inset as
		// ScaleTo reaches 0, while fading to half alpha.
		play_glow.transform.localScale = new Vector3(-0.3f,-0.3f,1);
		iTween.FadeTo(play_glow.gameObject, iTween.Hash("alpha",0.5f,"delay",0.5f,"time",1));
		iTween.ScaleTo(play_glow.gameObject,iTween.Hash("x",0,"y",0,"time",0.5f,"delay",0.5f));
		
		play_btn = GameObject.Find("play_btn").guiTexture;
		play_btn.pixelInset = new Rect(0,0,Screen.width*0.27f,Screen.width*0.067f);
		play_btn.transform.position = new Vector3(0.4f,0.27f,0.2f);
		// Width starts at 0.27 - 0.2 = 0.07 of the screen width and reaches 0.27 when the scale
		// hits 0, half a second after a 0.8 second delay.
		play_btn.transform.localScale = new Vector3(-0.2f,-0.1f,1);
		iTween.FadeTo(play_btn.gameObject, iTween.Hash("alpha",0.6f,"time",0.5f,"delay",0.8f));
		iTween.ScaleTo(play_btn.gameObject,iTween.Hash("x",0,"y",0,"time",0.5f,"delay",0.8f));
		
		settings_btn = GameObject.Find("settings_btn").guiTexture;
		settings_btn.pixelInset = new Rect(0,0,Screen.width*0.08f,Screen.width*0.08f);
		// Bottom-row items start at y -1 or -1.01, a screen below view, and rise to 0.01 with
		// easeOutBack, which overshoots and settles. Their delays are 1.0, 1.2 and 1.4 seconds,
		// then 1.6 for both icons.
		settings_btn.transform.position = new Vector3(0.35f,-1,0.3f);
		iTween.MoveTo(settings_btn.gameObject, iTween.Hash("y",0.01,"time",0.9f,"easeType","easeOutBack","delay",1.0f));
		
		
		moregames_btn = GameObject.Find("moregames_btn").guiTexture;
		moregames_btn.pixelInset = new Rect(0,0,Screen.width*0.085f,Screen.width*0.083f);
		moregames_btn.transform.position = new Vector3(0.48f,-1,0.3f);
		iTween.MoveTo(moregames_btn.gameObject, iTween.Hash("y",0.01,"time",0.9f,"easeType","easeOutBack","delay",1.2f));
		
		store_btn = GameObject.Find("store_btn").guiTexture;
		store_btn.pixelInset = new Rect(0,0,Screen.width*0.08f,Screen.width*0.08f);
		store_btn.transform.position = new Vector3(0.62f,-1,0.3f);
		iTween.MoveTo(store_btn.gameObject, iTween.Hash("y",0.01,"time",0.9f,"easeType","easeOutBack","delay",1.4f));
		
		// GameObject.Find returns null when no active object is named leader, and reading
		// guiTexture from it would then throw.
		leaderboard_icon = GameObject.Find("leader").guiTexture;
		leaderboard_icon.pixelInset = new Rect(0,0,Screen.width*0.07f,Screen.width*0.07f);
		leaderboard_icon.transform.position = new Vector3(0.23f,-1.01f,0.4f);
		iTween.MoveTo(leaderboard_icon.gameObject, iTween.Hash("y",0.01,"time",0.9f,"easeType","easeOutBack","delay",1.6f));
		
		achievement_icon = GameObject.Find("achive").guiTexture;
		achievement_icon.pixelInset = new Rect(0,0,Screen.width*0.07f,Screen.width*0.07f);
		achievement_icon.transform.position = new Vector3(0.75f,-1.01f,0.4f);
		iTween.MoveTo(achievement_icon.gameObject, iTween.Hash("y",0.01,"time",0.9f,"easeType","easeOutBack","delay",1.6f));
		
		++showedtimes;
		Invoke("delayrunaction",2f);
		
	}//start 
	private void delayrunaction(){
		
	}
	void Update(){
		
		// Counts down once per frame; after it reaches 0, SetActive(true) repeats every later
		// frame, which leaves the particles active.
		if(timer>0){
			timer--;
		}//if
		else 
			particles.gameObject.SetActive(true);
	
		// Buttons are tested separately, so a tap inside more than one rect acts on each.
		if( Input.GetMouseButtonDown(0) && !WebViewTest.ismoreGamesShowing){//if user taps
			if(play_btn.GetScreenRect().Contains(Input.mousePosition)){//iff he taps play btn
				
				Application.LoadLevelAsync("chapterselection");
			}
			
			if(settings_btn.GetScreenRect().Contains(Input.mousePosition)){
				Application.LoadLevelAsync("setting");
			}
			
			if(store_btn.GetScreenRect().Contains(Input.mousePosition)){
				Application.LoadLevelAsync("store");}
			
			if(leaderboard_icon.GetScreenRect().Contains(Input.mousePosition)){
				// The first tap signs in. The leaderboards only open on a later tap once
				// sign-in has succeeded.
				if(!PlayGameServices.isSignedIn()){
					PlayGameServices.authenticate();
				}//if its not signed
				else{
					PlayGameServices.showLeaderboards();
				}//else
				
			}
			if(achievement_icon.GetScreenRect().Contains(Input.mousePosition)){
				// isSignedIn is checked on every tap, so each tap on this icon starts
				// authentication again until sign-in has succeeded.
				if(!PlayGameServices.isSignedIn()){
					PlayGameServices.authenticate();
				}//if its not signed
				else{
					PlayGameServices.showAchievements();
				}//else
				
			}
			
		}
	}
	
}
