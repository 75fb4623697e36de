using UnityEngine;
 
/// <summary>
/// Info screen for tank 0; a tap anywhere plays the glass sound and returns to AquariumTank0.
/// </summary>
public class AquariumTank0info : MonoBehaviour {
	public AudioClip GlassTap;
	    public GUISkin skin;
    private float buttonWidth = Screen.width / 1.5f; // change these as needed
    private int buttonHeight = Screen.height / 10; // change these as needed
    private int buttonWidth2 = Screen.height / 9; // change these as needed
    private int buttonHeight2 = Screen.height / 9; // change these as needed
    
    void Start()
    {
    }
	
void OnGUI() {
GUI.skin = skin;

// The button covers the whole screen, so any tap returns.
if (GUI.Button(new Rect(0, 0, Screen.width, Screen.height), string.Empty))
{
	SoundManager.PlaySimple(GlassTap);
Application.LoadLevel("AquariumTank0");
}

}}
