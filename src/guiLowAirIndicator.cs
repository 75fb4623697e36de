using UnityEngine;

public class guiLowAirIndicator : MonoBehaviour {
	private SideScroller script;
	public float air;
	// Use this for initialization
	void Start () {
		script = GameObject.Find("Player").GetComponent<SideScroller>();

	}
	
	// Update is called once per frame
	void Update () {
		// Shows the raw air value each frame, with no rounding or formatting.
		this.guiText.text=""+script.air;
	
	}
}
