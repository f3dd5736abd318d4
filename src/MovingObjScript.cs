/*
 * Moves the object back and forth forever along the axis named by dir, which must be "x" or "y".
 * Start sends it to the end value, then iTween OnComplete callbacks alternate it between the start
 * and end values, each leg linear. Any other dir value leaves the object still.
 */
using UnityEngine;

public class MovingObjScript : MonoBehaviour {
	public float starty;
	public float endy;
	public string dir="x" ; 
	public float startx=11f;
	public float endx=-9f;
	/// <summary>
	/// This is used as each leg's iTween duration, so a larger value moves slower; for example,
	/// going from 11 to -9 with 1 covers 20 units per second.
	/// </summary>
	public float speed=1f;

	// Use this for initialization
	void Start () {

		if(dir=="x"){iTween.MoveTo(gameObject, iTween.Hash("x", endx, "time", speed ,"easeType",iTween.EaseType.linear,"OnComplete", "complete1"));}
		if(dir=="y"){iTween.MoveTo(gameObject, iTween.Hash("y", endy, "time", speed ,"easeType",iTween.EaseType.linear,"OnComplete", "complete3"));}
	
	}
	void complete1(){iTween.MoveTo(gameObject, iTween.Hash("x", startx, "time", speed ,"easeType",iTween.EaseType.linear,"OnComplete", "complete2"));}
	void complete2(){iTween.MoveTo(gameObject, iTween.Hash("x", endx, "time",speed ,"easeType",iTween.EaseType.linear,"OnComplete", "complete1"));}
	void complete3(){iTween.MoveTo(gameObject , iTween.Hash("y", starty , "time",speed ,"easeType",iTween.EaseType.linear , "OnComplete","complete4"));}
	void complete4(){iTween.MoveTo(gameObject , iTween.Hash("y",endy , "time",speed ,"easeType",iTween.EaseType.linear , "OnComplete","complete3"));}
}
