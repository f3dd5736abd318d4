/*
 * Shows the bonus-level result panel. Start lays out the texts, backdrop, panel and next button,
 * leaving the panel and button off-screen. Another script calls showPage through the static me
 * reference, after Start has run. showPage pauses play, slides the panel in, adds the score to the
 * saved totals once and fills in the texts. Update then watches for a click on the next button,
 * raises the saved level unlock where needed and loads the upgrade scene.
 */
using UnityEngine;

public class BonusLevelComplete : MonoBehaviour {
	
	private GUITexture bonuslevelbg;
	private GUITexture blackbg;
	private bool pageenabled;
	
	public static BonusLevelComplete me;
	
	private GUITexture nextbtn;
	
	private GUIText score_t;
	private GUIText total_t;
	private GUIText coins_t;
	
	private bool scoreonce;
	
	// Use this for initialization
	void Start () {
		
		me = this;
		
		scoreonce = false;
		
		coins_t = GameObject.Find("coinsearned_text").guiText;
		// Positions are viewport fractions. The z value orders drawing, so texts at 3 draw over
		// the panel at 2, which draws over the backdrop at 1.
		coins_t.transform.position = new Vector3(0.55f,0.575f,3f);
		coins_t.fontSize = Mathf.CeilToInt(Screen.height * 0.03f);
		
		score_t = GameObject.Find("score_text").guiText;
		score_t.transform.position = new Vector3(0.55f,0.48f,3f);
		score_t.fontSize = Mathf.CeilToInt(Screen.height * 0.03f);
		
		total_t = GameObject.Find("totalscore_text").guiText;
		total_t.transform.position = new Vector3(0.55f,0.39f,3f);
		total_t.fontSize = Mathf.CeilToInt(Screen.height * 0.03f);
		
		blackbg = transform.FindChild("lc_bg_black").guiTexture;
		blackbg.pixelInset = new Rect(0,0,Screen.width,Screen.height);
		blackbg.transform.position = new Vector3(0f,0f,1f);
		
		bonuslevelbg = transform.FindChild("bonus_lc_bg").guiTexture;
		bonuslevelbg.pixelInset = new Rect(0,0,Screen.width*0.6f,Screen.height*0.8f);
		// The panel spans 0.6 of the screen width starting at x 0.2, so it is centred. A y of 2.09
		// keeps it above the screen until showPage slides it to 0.09.
		bonuslevelbg.transform.position = new Vector3(0.2f,2.09f,2f);
		
		nextbtn = transform.FindChild("bonus_nextbtn").guiTexture;
		nextbtn = GUIUtils.FindAndFit("bonus_nextbtn");
		nextbtn.transform.position = new Vector3(0.45f,-1.09f,3f);
	}
	
	public void showPage(){
		
		beepcontrol.obj.stopBeepSound();
		GameController.gamePaused = true;
		
		iTween.FadeTo(blackbg.gameObject,iTween.Hash("alpha",0.5f,"time",1));
		iTween.MoveTo(bonuslevelbg.gameObject,iTween.Hash("y",0.09f,"time",1));
		iTween.MoveTo(nextbtn.gameObject,iTween.Hash("y",0.2f,"time",1));
		
		pageenabled = true;
		
		// The flag stops a repeat call from adding the same score to the saved totals twice.
		if(!scoreonce){
			GameController.totalscore += GameController.score;
			GameController.moneyavailable += GameController.score;
			PlayerPrefs.SetInt("archeryscore",GameController.totalscore);
			PlayerPrefs.SetInt("archerymoney",GameController.moneyavailable);
			scoreonce = true;
		}
		
		score_t.text = GameController.score.ToString();
		total_t.text = GameController.totalscore.ToString();
		coins_t.text = GameController.coinsearned.ToString();
	}
	
	void Update () {
		
		if(Input.GetMouseButtonDown(0) && !WebViewTest.ismoreGamesShowing){
			
			// Until showPage lifts the button from y -1.09, it sits below the screen, so no click
			// can land on it.
			if(nextbtn.GetScreenRect().Contains(Input.mousePosition)){
				
				int unlocklvl = PlayerPrefs.GetInt("archerylocks");
				
				// Each check raises the saved unlock only if it is not already past that point.
				// For example, finishing level 8 with 6 saved stores 9, while a higher saved value
				// is left alone.
				if(GameController.currentLevel == 4 && unlocklvl <= 4  ){
					PlayerPrefs.SetInt("archerylocks",5);
				} 
				
				if(GameController.currentLevel == 8 && unlocklvl <= 8  ){
					PlayerPrefs.SetInt("archerylocks",9);
				} 							

				if(GameController.currentLevel == 12 && unlocklvl <= 13  ){
					PlayerPrefs.SetInt("archerylocks",13);
				} 	

				// LoadLevel switches scenes at the end of the frame, so the next line still runs.
				Application.LoadLevel("upgrade");
				GameController.leveltoload = GameController.currentLevel + 1;
				
				
			}
		}
	}
}
