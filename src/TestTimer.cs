/*
 * A seconds counter that persists across scenes. Timer adds one each second, and ResetTimer
 * restarts the count at 0. Because time1 starts at 60, the first 60-second check already passes.
 */
using UnityEngine;

public class TestTimer : MonoBehaviour {
	public static int time1 = 60;
	public static TestTimer instance;
	// Use this for initialization 
	void Start ()
	{ 
		instance = this;
		DontDestroyOnLoad(gameObject);
		InvokeRepeating("Timer", 1, 1);

	}
	void Update (){}
	public void ResetTimer()
	{ 
		CancelInvoke("Timer");
		time1 = 0;
		InvokeRepeating("Timer", 1, 1);
	}
	
	public void Timer()
	{
		time1++;
	}
}
