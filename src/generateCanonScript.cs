/*
 * Spawns the targetarrow resource at this object's position and rotation on start and every 70
 * frames; each spawned copy is destroyed after 3.3 seconds.
 */
using UnityEngine;

public class generateCanonScript : MonoBehaviour {

private int counter=0;
	void Start () {

	generateCanon ();

	}
	
	// Update is called once per frame
	void Update () {
	counter += 1;

		
	// Counts frames, not seconds, so the spawn interval depends on frame rate.
	if(counter>=70)
			{
				
				generateCanon ();
				
				counter=0;
				
			}

		
		
	}
	
	GameObject generateCanon(){
	
		
		GameObject newCanon= Instantiate (Resources.Load("targetarrow")) as GameObject;
		
		
		newCanon.transform.position=transform.position;
		
		
	
		
		newCanon.transform.rotation=transform.rotation;
		
		

		Destroy(newCanon,3.3f);
		return newCanon;
	}
}
