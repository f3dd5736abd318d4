/*
 * Resizes a named GUITexture so its pixel size scales with screen width against a 1280-pixel-wide
 * reference layout.
 */
using UnityEngine;

public class GUIUtils : MonoBehaviour {
	
	private static float heightsacross;
	private static float aspect;
	private static float scaledwidth;
	private static float buttonsacross;
	
	public static float buttonwidth;
	public static float buttonheight;
	public static float pageres;
	public static float minscreen;
	
	private static void calcAspect(float buttonwidth,float buttonheight){
		aspect = buttonwidth/buttonheight;
	}
	
	private static void calcScaledWidth(float buttonwidth,float pageres,float minscreen){
		scaledwidth = buttonwidth * minscreen/pageres;
	}
	
	private static void calcButtonsAcross(float minscreen,float scaledwidth){
		buttonsacross = minscreen/scaledwidth;
	}
	private static void calcHeightsAcross(){
		heightsacross = aspect * buttonsacross;
	}
	
	public static GUITexture FindAndFit(string buttonName){
		// These locals are used instead of the public static fields of the same names, which stay
		// untouched here.
		float pageres = 1280;
		float minscreen = 480;
		
		GUITexture button = GameObject.Find(buttonName).guiTexture;
		float buttonwidth = button.pixelInset.width;
		float buttonheight = button.pixelInset.height;
		
		calcAspect(buttonwidth,buttonheight);
		calcScaledWidth(buttonwidth,pageres,minscreen);
		calcButtonsAcross(minscreen,scaledwidth);
		calcHeightsAcross();
		
		// Trace: a 160×80 inset gives aspect 2, scaled width 60, 8 buttons across and 16 heights
		// across. On an 800-wide screen the inset becomes 100×50, which is each side times
		// 800/1280.
		button.pixelInset = new Rect(0,0,Screen.width/buttonsacross,Screen.width/heightsacross);	
		
		return button;
	}
}
