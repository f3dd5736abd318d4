/*
 * Spawns a "jar" from Resources at this object's position on start and every 25 frames, all moving
 * one way over 2 seconds. With rightside set they move 54 units left, otherwise 52 units right.
 */
using UnityEngine;

public class GenerateJarScript_1side : MonoBehaviour {
	
	int counter;
	public bool rightside;
	// Use this for initialization
	void Start () {
		GenerateJars();	
	}
	
	GameObject GenerateJars() {
		
		GameObject jar = Instantiate(Resources.Load("jar")) as GameObject;
		jar.transform.position = transform.position;

		if (rightside) {
			iTween.MoveTo (jar, iTween.Hash ("x", jar.transform.position.x - 54f, "time", 2f, "easeType", iTween.EaseType.linear));
		} else {
			
			iTween.MoveTo (jar, iTween.Hash ("x", jar.transform.position.x + 52f, "time", 2f, "easeType", iTween.EaseType.linear));
		}

		jar.name = "jar";
		// Each jar is destroyed after 3 seconds, one second after its movement ends.
		Destroy(jar, 3f);
		return jar;
	}
	
	// Update is called once per frame
	void Update () {
		counter++;
		
		if(counter >= 25){
			GenerateJars();
			counter = 0;
		}
		
	}
}
