using UnityEngine;

public class guiLifeCounter : MonoBehaviour {
	private SideScroller script;
	private int Life;
	// Use this for initialization
	void Start () {
		// Needs an object named exactly Player with a SideScroller when this starts.
		script = GameObject.Find("Player").GetComponent<SideScroller>();
	}
	
	// Update is called once per frame
	void Update () {
		this.guiText.text = "" + script.Life;
	}
}
