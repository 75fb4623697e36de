using UnityEngine;

public class guiTextDepthCounter : MonoBehaviour {
	private SideScroller script;
	private int Depth;
	// Use this for initialization
	void Start () {
		script = GameObject.Find("Player").GetComponent<SideScroller>();
	}
	
	// Update is called once per frame
	void Update () {
		// Prefixed with Depth:, unlike the bare life and star counters.
		this.guiText.text = "Depth: " + script.Depth + "";
	}
}
