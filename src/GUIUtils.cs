using UnityEngine;

public class GUIUtils : MonoBehaviour {
	
	private static float zval;
	private static float xval;
	private static float xdashval;
	private static float ydashval;
	
	public static float buttonwidth;
	public static float buttonheight;
	public static float pageres;
	public static float minscreen;
	
	private static void xfun(float buttonwidth,float buttonheight){
		xval = buttonwidth/buttonheight;
	}
	
	private static void xdashfun(float buttonwidth,float pageres,float minscreen){
		xdashval = buttonwidth * minscreen/pageres;
	}
	
	private static void ydashfun(float minscreen,float xdashval){
		ydashval = minscreen/xdashval;
	}
	private static void zfun(){
		zval = xval * ydashval;
	}
	
	public static GUITexture FindAndFit(string buttonName){
		float pageres = 1280;
		float minscreen = 480;
		
		GUITexture button = GameObject.Find(buttonName).guiTexture;
		float buttonwidth = button.gameObject.guiTexture.pixelInset.width;
		float buttonheight = button.gameObject.guiTexture.pixelInset.height;
		
		xfun(buttonwidth,buttonheight);
		xdashfun(buttonwidth,pageres,minscreen);
		ydashfun(minscreen,xdashval);
		zfun();
		
		button.pixelInset = new Rect(0,0,Screen.width/ydashval,Screen.width/zval);	
		
		return button;
	}
}
