/*
 * Shows one of six bow models under this object and sets GameController.bowStrength to match.
 * Start caches the six child objects, publishes this instance through the static bows field, then
 * applies the static currentBow, so a bow number set before the scene loads takes effect here.
 * switchTo does not write currentBow back.
 */
using UnityEngine;

public class BowSwitcher : MonoBehaviour {
	
	/// <summary>
	/// Read only in Start; being static it keeps its value across scene loads, and any value
	/// outside 1 to 6 falls to the last branch of switchTo.
	/// </summary>
	public static int currentBow = 1;
	
	/// <summary>
	/// Holds the instance whose Start ran last, so other code can call switchTo without its own
	/// reference.
	/// </summary>
	public static BowSwitcher bows;

	GameObject bow1;
	GameObject bow2;
	GameObject bow3;
	GameObject bow4;
	GameObject bow5;
	GameObject bow6;

	// Use this for initialization
	void  Start (){
		bows = this;
		// FindChild searches only direct children; switchTo uses all six fields, so it cannot run
		// before this Start has filled them.
		bow1 = gameObject.transform.FindChild("bow1").gameObject;
		bow2 = gameObject.transform.FindChild("bow2").gameObject;
		bow3 = gameObject.transform.FindChild("bow3").gameObject;
		bow4 = gameObject.transform.FindChild("bow4").gameObject;
		bow5 = gameObject.transform.FindChild("bow5").gameObject;		
		bow6 = gameObject.transform.FindChild("bow6").gameObject;
		
		switchTo(currentBow); 
	}
	
	/// <summary>
	/// Only renderers are toggled, so hidden bows stay active objects. Example: switchTo(3) shows
	/// bow3 with strength 4500; switchTo(0) or switchTo(7) reaches the last branch, which shows
	/// bow1 but sets 5000 instead of bow1's 4000.
	/// </summary>
	public void  switchTo ( int bno  ){
		if(bno == 1 ){
			bow1.renderer.enabled = true;
			bow2.renderer.enabled = false ; bow3.renderer.enabled = false ; bow4.renderer.enabled = false ; bow5.renderer.enabled = false; bow6.renderer.enabled = false ;
			GameController.bowStrength = 4000;
		}//if bow1
		else if(bno == 2 ){
			bow1.renderer.enabled = false;
			bow2.renderer.enabled = true  ; bow3.renderer.enabled = false ; bow4.renderer.enabled = false ; bow5.renderer.enabled = false; bow6.renderer.enabled = false ;
			GameController.bowStrength = 4200;
		}//if bow2
		else if(bno == 3 ){
			bow1.renderer.enabled = false; bow2.renderer.enabled = false ;
			bow3.renderer.enabled = true ; bow4.renderer.enabled = false ; bow5.renderer.enabled = false; bow6.renderer.enabled = false ;
			GameController.bowStrength = 4500;
		}//if bow3
		
		else if(bno == 4 ){
			bow1.renderer.enabled = false; bow2.renderer.enabled = false ; bow3.renderer.enabled = false ;
			bow4.renderer.enabled = true ; bow5.renderer.enabled = false ; bow6.renderer.enabled = false;
			GameController.bowStrength = 4700;
		}//if bow4
		else if(bno ==5){			
			bow1.renderer.enabled = false; bow2.renderer.enabled = false ; bow3.renderer.enabled = false;bow4.renderer.enabled = false ;
			bow5.renderer.enabled = true;  bow6.renderer.enabled = false ;
			GameController.bowStrength = 4900;
		}//bow5 
		else if(bno ==6){			
			bow1.renderer.enabled = false; bow2.renderer.enabled = false ; bow3.renderer.enabled = false;bow4.renderer.enabled = false ;
			bow5.renderer.enabled = false;  bow6.renderer.enabled = true ;
			GameController.bowStrength = 4900;
		}//bow6 
		
		else  
		{//if anyother choose default
			bow1.renderer.enabled = true; bow2.renderer.enabled = false ; bow3.renderer.enabled = false ;  bow4.renderer.enabled = false ;bow5.renderer.enabled = false; bow6.renderer.enabled = false ;
			GameController.bowStrength = 5000;
		}//if bow1
		//if currentbowno is none of the above number , choose bow1
				
	}//switch to bow

}
