/*
 * Spawns a "jar" from Resources at this object's position on start and then every 13 frames. Each
 * jar moves 32 units sideways over 2 seconds, alternating right and left, and is destroyed after
 * 3.5 seconds.
 */
using UnityEngine;

public class GenerateJarScript : MonoBehaviour {
	int counter;
	bool direct;
	// Use this for initialization
	void Start () {
		GenerateJars();	
	}
	
	GameObject GenerateJars() {
		
		GameObject jar = Instantiate(Resources.Load("jar")) as GameObject;
		jar.transform.position = transform.position;
		
		// direct starts false, so the first jar goes right.
		if (direct) {
			iTween.MoveTo (jar, iTween.Hash ("x", jar.transform.position.x - 32f, "time", 2f, "easeType", iTween.EaseType.linear));
		} else {
			iTween.MoveTo (jar, iTween.Hash ("x", jar.transform.position.x + 32f, "time", 2f, "easeType", iTween.EaseType.linear));
		}

		direct = !direct;
		jar.name = "jar";
		Destroy(jar, 3.5f);
		return jar;
	}
	
	// Update is called once per frame
	void Update () {
		counter++;
		
		// The count is in frames, so the spawn rate follows the frame rate.
		if(counter >= 13){
			GenerateJars();
			counter = 0;
		}
		
	}
}
