/*
 * Runs the store scene. Start places the offer images and buttons outside the viewport and slides
 * them in with staggered iTween delays, then connects Google Play billing through Prime31's
 * GoogleIAB. Successful purchases and restored inventory write unlock flags to PlayerPrefs, and
 * checkLocks hides offers already owned. Update passes taps to buttonsClickFunction, which starts
 * a purchase and sets onTimeclick to block further purchase taps until a success or failure event
 * clears it. OnDestroy removes the event handlers that Start added.
 */
using UnityEngine;
using System.Collections.Generic;
using Prime31;
public class StoreScript : MonoBehaviour
{ 
	


	GUITexture storebg;
	
	GUITexture noaddimg;
	GUITexture bowunlockimg;
	GUITexture levelunlockimg;
	
	GUITexture buyNoAds;
	GUITexture buyAllBows;
	GUITexture buyAllBowsLevels;
	
	GUITexture homebtn;
	GUITexture moregamesbtn;
	GUITexture StoreFrame;

	/// <summary>
	/// True while a purchase request is pending. It is cleared only by the success and failure
	/// handlers.
	/// </summary>
	bool onTimeclick=false;

	bool mgamesclicked; //moregame buttonClickedAndRun
	
	void Start ()
	{
		storebg = GameObject.Find ("storebg").guiTexture;
		storebg.pixelInset=new Rect(0,0,Screen.width,Screen.height) ;
		storebg.transform.position = new Vector3(0f , 0f , 0f);
		
		StoreFrame = GameObject.Find("StoreFrame").guiTexture;
		StoreFrame = GUIUtils.FindAndFit("StoreFrame"); 
		
		noaddimg= GameObject.Find ("noadd").guiTexture; 
		noaddimg = GUIUtils.FindAndFit("noadd");
		// An x of -0.25 is left of the visible 0 to 1 range, so the image slides in from
		// off-screen to 0.27.
		noaddimg.transform.position=new Vector3(-0.25f,0.44f, 1);
		iTween.MoveTo(noaddimg.gameObject, iTween.Hash("x", 0.27f, "time",.3f , "easeType", "easeOutExpo","delay",0.8f)); //animate
		
		bowunlockimg= GameObject.Find ("unlockbows").guiTexture;  
		bowunlockimg=GUIUtils.FindAndFit("unlockbows");
		bowunlockimg.transform.position=new Vector3(.439f,1f, 1);
		iTween.MoveTo(bowunlockimg.gameObject, iTween.Hash("y", 0.44f, "time",.3f , "easeType", "easeOutExpo",  "delay", 0.9f	)); //animate
		
		levelunlockimg= GameObject.Find ("levelunlock").guiTexture;   
		levelunlockimg=GUIUtils.FindAndFit("levelunlock");
		levelunlockimg.transform.position=new Vector3(1,0.44f, 1);
		iTween.MoveTo(levelunlockimg.gameObject, iTween.Hash("x", 0.61f,"time",.5f , "easeType", "easeOutExpo", "delay", 1f)); //animate
		
		buyNoAds =GameObject.Find ("buyNoAds").guiTexture;
		buyNoAds= GUIUtils.FindAndFit("buyNoAds");
		// Purchase buttons start at y -1, below the screen, and rise to 0.36 with delays from 1 to
		// 1.4 s, so they arrive after the offer images.
		buyNoAds.transform.position=new Vector3(0.29f,-1, .1f);
		iTween.MoveTo(buyNoAds.gameObject, iTween.Hash("y",0.36f, "time",.3f , "easeType", "easeOutExpo", "delay", 1f)); //animate
		
		buyAllBows =GameObject.Find ("buyAllBows").guiTexture;
		buyAllBows=GUIUtils.FindAndFit("buyAllBows");
		buyAllBows.transform.position=new Vector3( 0.46f,-1, .1f);
		iTween.MoveTo(buyAllBows.gameObject, iTween.Hash("y",0.36f, "time",.3f , "easeType", "easeOutExpo", "delay", 1.2f)); //animate
		
		buyAllBowsLevels =GameObject.Find ("buyAllBowsLevels").guiTexture;
		buyAllBowsLevels=GUIUtils.FindAndFit("buyAllBowsLevels");
		buyAllBowsLevels.transform.position=new Vector3(.63f,-1, .1f);
		iTween.MoveTo(buyAllBowsLevels.gameObject, iTween.Hash("y",0.36f, "time",.3f , "easeType", "easeOutExpo", "delay", 1.4f)); //animate
		
		homebtn =GameObject.Find ("homebtn").guiTexture;
		homebtn=GUIUtils.FindAndFit("homebtn");
		homebtn.transform.position=new Vector3(0.39f,-1, .1f);
		iTween.MoveTo(homebtn.gameObject, iTween.Hash("y",0.244f, "time",.3f , "easeType", "easeOutExpo", "delay", 1.5f)); //animate
		
		moregamesbtn =GameObject.Find ("moregames_btn").guiTexture;
		moregamesbtn=GUIUtils.FindAndFit("moregames_btn");
		moregamesbtn.transform.position=new Vector3(.565f ,-1, 0.1f);
		iTween.MoveTo(moregamesbtn.gameObject, iTween.Hash("y",0.244f, "time",.3f , "easeType", "easeOutExpo", "delay", 1.7f)); //animate
		
		// Runs before the inventory query so offers already marked owned in PlayerPrefs are hidden
		// at once, before the asynchronous billing result arrives.
		checkLocks(); 
		//Base64Encoded license key can be obtained in below shown steps
		//Steps: Google Play > All Apps> Services & APIs> Here you can see license key"    
		string licenseKey="YOUR_BASE64_ENCODED_LICENSE_KEY";
		GoogleIAB.init(licenseKey);  
		// The handlers are attached before queryInventory so its result event can't arrive before
		// anything is listening.
		GoogleIABManager.purchaseSucceededEvent += purchaseSucceededEvent;
		GoogleIABManager.purchaseFailedEvent += purchaseFailedEvent;
		GoogleIABManager.queryInventorySucceededEvent += queryInventorySucceededEvent;
		GoogleIABManager.queryInventoryFailedEvent += queryInventoryFailedEvent; 
		GoogleIAB.queryInventory(new string[] { "com.daldalor.archeryshooter3d.noads", "com.daldalor.archeryshooter3d.unlockallbows", "com.daldalor.archeryshooter3d.unlockallbowsandlevels" });
		onTimeclick=false; 
	}
	/// <summary>
	/// These are class-level events on GoogleIABManager. Without removing the handlers, this
	/// destroyed script would still receive events and touch its destroyed textures after the scene
	/// changes.
	/// </summary>
	void OnDestroy(){
		GoogleIABManager.purchaseSucceededEvent -= purchaseSucceededEvent;
		GoogleIABManager.purchaseFailedEvent -= purchaseFailedEvent;
		GoogleIABManager.queryInventorySucceededEvent -= queryInventorySucceededEvent;
		GoogleIABManager.queryInventoryFailedEvent -= queryInventoryFailedEvent;
	}
	/// <summary>
	/// The no-ads offer hides when the stored string is "true". The all-bows offer hides only when
	/// all five flags bow2buy to bow6buy equal 1, and a missing key reads as 0 from GetInt. The
	/// bundle offer is not checked here.
	/// </summary>
	void checkLocks(){
		if(PlayerPrefs.GetString(gameEnum.NoAds)=="true"){
			// Unity's bool test on the texture is false when it is null or destroyed, which skips
			// the SetActive call.
			if(buyNoAds){
				buyNoAds.gameObject.SetActive(false);  
			}
		}
		if(PlayerPrefs.GetInt("bow2buy")==1 && PlayerPrefs.GetInt("bow3buy")==1 && PlayerPrefs.GetInt("bow4buy")==1 && PlayerPrefs.GetInt("bow5buy")==1 &&PlayerPrefs.GetInt("bow6buy")==1 ) { 
			buyAllBows.gameObject.SetActive(false);
		}
		
	}

 
	/// <summary>
	/// Clears onTimeclick so another purchase can start, writes the unlock flags for the bought
	/// product, and hides its button. The bundle also writes 15 to archerylocks along with all five
	/// bow flags.
	/// </summary>
	void purchaseSucceededEvent( GooglePurchase purchase ){  
		onTimeclick=false;
		if( purchase.productId == "com.daldalor.archeryshooter3d.noads" ){ 
			PlayerPrefs.SetString(gameEnum.NoAds,"true");  
			buyNoAds.gameObject.SetActive(false); 
		} 
		if( purchase.productId == "com.daldalor.archeryshooter3d.unlockallbows" ){  
			PlayerPrefs.SetInt("bow2buy",1); 
			PlayerPrefs.SetInt("bow3buy",1);
			PlayerPrefs.SetInt("bow4buy",1);
			PlayerPrefs.SetInt("bow5buy",1); 
			PlayerPrefs.SetInt("bow6buy",1); 
			buyAllBows.gameObject.SetActive(false); 
		} 
		if( purchase.productId == "com.daldalor.archeryshooter3d.unlockallbowsandlevels" ){ 
			PlayerPrefs.SetInt("archerylocks",15);  
			PlayerPrefs.SetInt("bow2buy",1); 
			PlayerPrefs.SetInt("bow3buy",1);
			PlayerPrefs.SetInt("bow4buy",1);
			PlayerPrefs.SetInt("bow5buy",1); 
			PlayerPrefs.SetInt("bow6buy",1); 
			buyAllBowsLevels.gameObject.SetActive(false); 
		} 
		
		checkLocks(); 
	}
	 
	
	/// <summary>
	/// A failed or cancelled purchase only re-enables purchase taps and stores nothing.
	/// </summary>
	void purchaseFailedEvent( string error, int responseCode )
	{ 
		onTimeclick=false;
	}  
	void queryInventoryFailedEvent( string error ){
	} 
	/// <summary>
	/// Reapplies the same PlayerPrefs flags as a successful purchase for each owned product, so
	/// owned items unlock even when their stored flags are absent. With an empty purchases list,
	/// only checkLocks runs.
	/// </summary>
	void queryInventorySucceededEvent( List<GooglePurchase> purchases, List<GoogleSkuInfo> skus )
	{
		Debug.Log( string.Format( "queryInventorySucceededEvent. total purchases: {0}, total skus: {1}", purchases.Count, skus.Count ) ); 
		Prime31.Utils.logObject( purchases );
		Prime31.Utils.logObject( skus ); 
		foreach (GooglePurchase purchase in purchases) {
			
			if( purchase.productId == "com.daldalor.archeryshooter3d.noads" ){ 
				PlayerPrefs.SetString(gameEnum.NoAds,"true");   
			} 
			if( purchase.productId == "com.daldalor.archeryshooter3d.unlockallbows" ){  
				PlayerPrefs.SetInt("bow2buy",1); 
				PlayerPrefs.SetInt("bow3buy",1);
				PlayerPrefs.SetInt("bow4buy",1);
				PlayerPrefs.SetInt("bow5buy",1); 
				PlayerPrefs.SetInt("bow6buy",1); 
				buyAllBows.gameObject.SetActive(false); 
			} 
			if( purchase.productId == "com.daldalor.archeryshooter3d.unlockallbowsandlevels" ){ 
				PlayerPrefs.SetInt("archerylocks",15);  
				PlayerPrefs.SetInt("bow2buy",1); 
				PlayerPrefs.SetInt("bow3buy",1);
				PlayerPrefs.SetInt("bow4buy",1);
				PlayerPrefs.SetInt("bow5buy",1); 
				PlayerPrefs.SetInt("bow6buy",1); 
			} 
			
		} 
		checkLocks(); 
	}
	/// <summary>
	/// Purchase buttons also need onTimeclick to be false and the button to be active. Hidden
	/// offers are ignored, and at most one purchase starts per tap, because the first match sets
	/// onTimeclick before the next check.
	/// </summary>
	void buttonsClickFunction(Vector2 position){
		if(homebtn.GetScreenRect().Contains(Input.mousePosition)){
			// The async load keeps this script running until the scene switches, so later checks
			// in this method still run on the same tap.
			Application.LoadLevelAsync("menupage");
			
		} 
		if (moregamesbtn.GetScreenRect ().Contains (Input.mousePosition)) {
			gameConfigs.moreGames ();
		}
		if (buyNoAds.GetScreenRect ().Contains (position) && !onTimeclick && buyNoAds.gameObject.activeInHierarchy) {
			GoogleIAB.purchaseProduct ("com.daldalor.archeryshooter3d.noads", "payload that gets stored and returned");
			onTimeclick = true;
		}
		if (buyAllBows.GetScreenRect ().Contains (position) && !onTimeclick&& buyAllBows.gameObject.activeInHierarchy) {
			GoogleIAB.purchaseProduct ("com.daldalor.archeryshooter3d.unlockallbows", "payload that gets stored and returned");
			onTimeclick = true;
		} 
		
		if (buyAllBowsLevels.GetScreenRect ().Contains (position) && !onTimeclick && buyAllBowsLevels.gameObject.activeInHierarchy) {
			GoogleIAB.purchaseProduct ("com.daldalor.archeryshooter3d.unlockallbowsandlevels", "payload that gets stored and returned");
			onTimeclick = true;
		}

	}
	
	void Update ()
	{ 
		
		if(Input.GetMouseButtonDown(0))
		{  
			// Taps are ignored while the more-games view is open, so they don't reach the store
			// buttons beneath it.
			if(!WebViewTest.ismoreGamesShowing){			
				buttonsClickFunction(Input.mousePosition);  
			}
		}
	}
}
