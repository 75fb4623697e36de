/*
 * Draws the second tank screen with the same layout of unlabelled skinned buttons, each playing a
 * sound before loading a scene. The upper area opens AquariumTank1info, and the left and right
 * buttons step to AquariumTank0 and AquariumTank2. The wide bottom button goes back to
 * menuCollection.
 */
using UnityEngine;
 
public class AquariumTank1 : MonoBehaviour {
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

if (GUI.Button(new Rect(0, 0, Screen.width, Screen.height / 1.2f), string.Empty))
{
	SoundManager.PlaySimple(GlassTap);
Application.LoadLevel("AquariumTank1info");
}

// At 1920 by 1080 this 120-pixel square spans x 132 to 252, centred on a tenth of the width, while
// the right button centres at width / 1.1.
if (GUI.Button(new Rect((Screen.width / 10) - buttonWidth2 / 2, Screen.height / 1.085f - buttonHeight2 / 2, buttonWidth2, buttonHeight2), string.Empty))
{
		SoundManager.PlaySimple(ButtonSound);
Application.LoadLevel("AquariumTank0");
}

if (GUI.Button(new Rect(Screen.width / 1.1f - buttonWidth2 / 2, Screen.height / 1.085f - buttonHeight2 / 2, buttonWidth2, buttonHeight2), string.Empty))
{
		SoundManager.PlaySimple(ButtonSound);
Application.LoadLevel("AquariumTank2");
}

if (GUI.Button(new Rect(Screen.width / 2 - buttonWidth / 2, Screen.height / 1.09f - buttonHeight / 2, buttonWidth, buttonHeight), string.Empty))
{
		SoundManager.PlaySimple(ButtonSound);
Application.LoadLevel("menuCollection");

}

}}
