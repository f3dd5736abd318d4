using UnityEngine;

public class beepcontrol : MonoBehaviour {
	public AudioClip beepsound; //startclips
	public static beepcontrol obj;

	bool isplaying;

	// Use this for initialization
	void Start () {
		obj=this;
	}
	public void startBeepSound(){
		// This guard stops repeated start calls from restarting the clip. stopBeepSound clears it.
		if(!isplaying){
		audio.clip = beepsound;
		audio.Play();
			isplaying=true;
		}
		}
	public void stopBeepSound(){
		isplaying=false;
		audio.Stop();

		}
	
	
	// Update is called once per frame
	void Update () {
	
	}
}
