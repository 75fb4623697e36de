/*
 * Draws the info menu: three stacked buttons leading to the glossary, credits and stats scenes,
 * plus a full-width bottom button back to MainMenu, each playing ButtonSound before loading.
 */
using UnityEngine;

public class MenuInfo : MonoBehaviour {

    public GUISkin skin;

    public AudioClip ButtonSound;

    float buttonWidth = Screen.width / 1.5f;
    int buttonHeight = Screen.height / 10;
     float buttonWidth2 = Screen.width/1.05f;
    float buttonHeight2 = Screen.height/2.5f;
	
	void OnGUI () {
        GUI.skin = skin;

            // Buttons are centred and placed at height/3.25, /2.25 and /1.72 minus half a button;
            // at height 1000 their tops fall near 257.7, 394.4 and 531.4.
            if (GUI.Button(new Rect(Screen.width / 2 - (buttonWidth / 2), Screen.height / 3.25f - (buttonHeight / 2), buttonWidth, buttonHeight), ""))
        {
            SoundManager.PlaySimple(ButtonSound);
            Application.LoadLevel("Level00Glossary");
        }
            if (GUI.Button(new Rect(Screen.width / 2 - (buttonWidth / 2), Screen.height / 2.25f - (buttonHeight / 2), buttonWidth, buttonHeight), ""))
        {
            SoundManager.PlaySimple(ButtonSound);
            Application.LoadLevel("Level00Credits");
        }
            if (GUI.Button(new Rect(Screen.width / 2 - (buttonWidth / 2), Screen.height / 1.72f - (buttonHeight / 2), buttonWidth, buttonHeight), ""))
        {
            SoundManager.PlaySimple(ButtonSound);
            Application.LoadLevel("MenuStats");
        }

        // Spans from x 0 across the full screen width.
        if (GUI.Button(new Rect(0, Screen.height / 1.12f - (buttonHeight / 2), Screen.width, buttonHeight), ""))
        {
            SoundManager.PlaySimple(ButtonSound);
            Application.LoadLevel("MainMenu");
            
        }

    	
	}
}
