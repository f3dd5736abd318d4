/*
 * Spins this object every frame by speed degrees about the axis named x, y or z.
 */
using UnityEngine;

public class fanRotatScript : MonoBehaviour {
public string axis="x";
private Vector3 anglee= new Vector3(0,0,0);
	public float speed=0.8f;
	void Update () {
		if(axis=="x"){anglee.x=speed;}
		if(axis=="y"){anglee.y=speed;}
		if(axis=="z"){anglee.z=speed;}
		transform.Rotate (anglee);
	}
}
