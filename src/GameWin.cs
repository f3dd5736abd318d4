/*
 * Shows the game-win panel. Start lays out the score texts, buttons, backdrop and panel, with the
 * moving parts off-screen. showWinGame, reached through the static gameWinRef, pauses play, fades
 * the backdrop and slides the panel in. It then brings in the texts and buttons on staggered
 * delays, adds the score to the saved totals once and writes the texts. After that, Update acts on
 * clicks, sending the player to the menu scene or the more-games view.
 */
using UnityEngine;

public class GameWin : MonoBehaviour {
	
	private GUITexture background;
	private GUITexture blackbg;
	
	private GUITexture home_btn;
	private GUITexture moregames_btn;
	
	private bool pageenabled;
	
	private GUIText score_t;
	private GUIText total_t;
	
	private bool scoreonce;
	
	public static GameWin gameWinRef;
	
	// Use this for initialization
	void Start () {
		
		gameWinRef = this;
		scoreonce = false;
		score_t = GameObject.Find("score_text").guiText;
		// Starting at x 1.55 keeps the text right of the screen until showWinGame slides it to
		// 0.55.
		score_t.transform.position = new Vector3(1.55f,0.52f,3f);
		// Font size is 3% of screen height rounded up, for example 22 on a 720-pixel-high screen.
		score_t.fontSize = Mathf.CeilToInt(Screen.height * 0.03f);
		
		total_t = GameObject.Find("totalscore_text").guiText;
		total_t.transform.position = new Vector3(1.55f,0.41f,3f);
		total_t.fontSize = Mathf.CeilToInt(Screen.height * 0.03f);

		home_btn = transform.FindChild("home_btn").guiTexture;
		// Buttons are square at 8.5% of screen width and wait at y -5, below the screen.
		home_btn.pixelInset = new Rect(0,0,Screen.width * 0.085f,Screen.width * 0.085f);
		home_btn.transform.position = new Vector3(0.4f,-5f,2f);

		moregames_btn = GameObject.Find("moregames_btn").guiTexture;
		moregames_btn.pixelInset = new Rect(0,0,Screen.width * 0.085f,Screen.width * 0.085f);
		moregames_btn.transform.position = new Vector3(0.55f,-5f,2f);

		blackbg = GameObject.Find("lc_bg_black").guiTexture;
		blackbg.pixelInset = new Rect(0,0,Screen.width,Screen.height);
		blackbg.transform.position = new Vector3(0f,0f,1f);
		
		background = GameObject.Find("lc_main").guiTexture;
		background.pixelInset = new Rect(0,0,Screen.width * 0.7f,Screen.height * 0.95f);
		background.transform.position = new Vector3(0.17f,1.5f,1.2f);
		
	}
	
	public void showWinGame(){
		
		beepcontrol.obj.stopBeepSound();
		
		GameController.gamePaused = true;
		
		iTween.FadeTo(blackbg.gameObject,iTween.Hash("alpha",0.5f,"time",1));
		iTween.MoveTo(background.gameObject,iTween.Hash("y",0.03f,"time",1));
		
		// The delays stagger the entries after the panel's one-second slide: texts at 1.3 s,
		// more-games at 1.6 s and home at 1.9 s.
		iTween.MoveTo(home_btn.gameObject,iTween.Hash("y",0.24f,"time",0.8f,"delay",1.9f,"easeType","easeOutExpo"));
		iTween.MoveTo(moregames_btn.gameObject,iTween.Hash("y",0.24f,"time",0.8f,"delay",1.6f,"easeType","easeOutExpo"));
		iTween.MoveTo(score_t.gameObject,iTween.Hash("x",0.55f,"time",0.8f,"delay",1.3f,"easeType","easeOutExpo"));
		iTween.MoveTo(total_t.gameObject,iTween.Hash("x",0.55f,"time",0.8f,"delay",1.3f,"easeType","easeOutExpo"));
		
		pageenabled = true;
		
		if(!scoreonce){
			// The bonus counts toward the total score but not toward money.
			GameController.totalscore += GameController.score + GameController.bonusscore;
			GameController.moneyavailable += GameController.score;
			PlayerPrefs.SetInt("archeryscore",GameController.totalscore);
			PlayerPrefs.SetInt("archerymoney",GameController.moneyavailable);
			scoreonce = true;
		}
		
		score_t.text = GameController.score.ToString();
		total_t.text = GameController.totalscore.ToString();
		
	}
	
	void Update () {
		
		// The pageenabled check stops clicks from doing anything before the page is shown.
		if(pageenabled && Input.GetMouseButtonDown(0) && !WebViewTest.ismoreGamesShowing){
			
			if(home_btn.GetScreenRect().Contains(Input.mousePosition)){
				
				Application.LoadLevel("menupage");
				
			}
			
			if(moregames_btn.GetScreenRect().Contains(Input.mousePosition)){
				
				gameConfigs.moreGames();
				
			}
			
		}
	}
}
