/*
 * Shows a single full-width button near the bottom of the screen that plays ButtonSound and
 * returns to MainMenu.
 */
using UnityEngine;

public class MenuInstructions : MonoBehaviour {

    public GUISkin skin;

    public AudioClip ButtonSound;

    float buttonWidth = Screen.width / 1.5f;
    int buttonHeight = Screen.height / 10;
    float buttonWidth2 = Screen.width / 1.05f;
    float buttonHeight2 = Screen.height / 2.5f;

    void OnGUI()
    {
        GUI.skin = skin;

        // At height 1000, buttonHeight is 100 and the button's top sits at 1000/1.12 - 50 ≈ 842.9.
        if (GUI.Button(new Rect(0, Screen.height / 1.12f - (buttonHeight / 2), Screen.width, buttonHeight), ""))
        {
            SoundManager.PlaySimple(ButtonSound);
            Application.LoadLevel("MainMenu");
            
        }
    }
}
