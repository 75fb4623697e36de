using UnityEngine;

public class GetTimeString : MonoBehaviour {
	
	float startTime;
	float time;
	// Use this for initialization
	void Start () {
	
		startTime=Time.time;

	}
	
	// Update is called once per frame
	void Update () {
		// Seconds since this component started, not since the game began.
		time = Time.time - startTime;		
	}
}
