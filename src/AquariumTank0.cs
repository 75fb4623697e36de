/*
 * Draws the first tank screen as four unlabelled IMGUI buttons whose look comes from the assigned
 * skin, and each button plays a sound through SoundManager before loading a scene. Tapping the
 * upper area opens AquariumTank0info. The left and right buttons load AquariumTank7 and
 * AquariumTank1, and the bottom centre button returns to menuCollection.
 */
using UnityEngine;
 
public class AquariumTank0 : MonoBehaviour {
	public AudioClip ButtonSound;
	public AudioClip GlassTap;
    public GUISkin skin;
    private float buttonWidth = Screen.width / 1.6f; // change these as needed
    private int buttonHeight = Screen.height / 8; // change these as needed
    private int buttonWidth2 = Screen.height / 9; // change these as needed
    private int buttonHeight2 = Screen.height / 9; // change these as needed
    
    void Start()
    {  
    }
	
void OnGUI() {
GUI.skin = skin;

// This area covers the top 1/1.2 of the screen, which is 900 of 1080 pixels, and it ends above the
// bottom buttons, whose tops sit near y 924.
if (GUI.Button(new Rect(0, 0, Screen.width, Screen.height / 1.2f), string.Empty))
{
	SoundManager.PlaySimple(GlassTap);
Application.LoadLevel("AquariumTank0info");
}

if (GUI.Button(new Rect((Screen.width / 10) - buttonWidth2 / 2, Screen.height / 1.085f - buttonHeight2 / 2, buttonWidth2, buttonHeight2), string.Empty))
{
			SoundManager.PlaySimple(ButtonSound);
Application.LoadLevel("AquariumTank7");
}

if (GUI.Button(new Rect(Screen.width / 1.1f - buttonWidth2 / 2, Screen.height / 1.085f - buttonHeight2 / 2, buttonWidth2, buttonHeight2), string.Empty))
{
			SoundManager.PlaySimple(ButtonSound);
Application.LoadLevel("AquariumTank1");
}
		
if (GUI.Button(new Rect(Screen.width / 2 - buttonWidth / 2, Screen.height / 1.09f - buttonHeight / 2, buttonWidth, buttonHeight), string.Empty))
{
			SoundManager.PlaySimple(ButtonSound);
Application.LoadLevel("menuCollection");
}

}}
