using UnityEngine;

public class TextStringGUI : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
		// Fixed text set once; each \n starts a new line in the label.
		this.guiText.text = "Wolf Eel \nDepth Up to 226m \n May Bite!";
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
