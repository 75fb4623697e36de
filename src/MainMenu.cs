/*
 * Draws the title menu with an empty label and five image-less buttons placed by fractions of the
 * screen height; each button plays ButtonSound and then loads a scene or, for the last one, opens
 * a web page.
 */
using UnityEngine;

public class MainMenu : MonoBehaviour {


    public GUISkin skin;

    public AudioClip ButtonSound;

    /// <summary>
    /// Evaluated once when the component is created, so later resolution changes do not resize the
    /// buttons; buttonHeight uses integer division, e.g. 1080 / 8 = 135.
    /// </summary>
    float buttonWidth = Screen.width / 1.3f;
    int buttonHeight = Screen.height / 8;
    public static string screenshotFilename = "someScreenshot.png";
    // Use this for initialization
void Awake()
{
    
}
    void OnGUI()
    {
        // Every button but the last has its left edge at width/2 - buttonWidth/2.5, not at the
        // centred position: at width 1000, buttonWidth ≈ 769.2 and x ≈ 192.3.
        GUI.skin = skin;

        //Label
        GUI.Label(new Rect(Screen.width / 2 - buttonWidth / 2, Screen.height / 10 - buttonHeight / 2, buttonWidth, buttonHeight), "");
        //Start Game
        if (GUI.Button(new Rect(Screen.width / 2 - buttonWidth / 2.5f, Screen.height / 3.5f - buttonHeight / 2, buttonWidth, buttonHeight), ""))
        {
            SoundManager.PlaySimple(ButtonSound);
            Application.LoadLevel("LevelSelect0");
            
        }

        //Letsi Orientation!
        if (GUI.Button(new Rect(Screen.width / 2 - (buttonWidth / 2.5f), Screen.height / 2.2f - (buttonHeight / 2), buttonWidth, buttonHeight), ""))
        {

            SoundManager.PlaySimple(ButtonSound);
            Application.LoadLevel("MenuInfo");
        }
        //Learn to Dive!
        if (GUI.Button(new Rect(Screen.width / 2 - (buttonWidth / 2.5f), Screen.height / 1.6f - (buttonHeight / 2), buttonWidth, buttonHeight), ""))
        {

            SoundManager.PlaySimple(ButtonSound);
            Application.LoadLevel("MenuInstructions");
        }
        //Game Bar
        if (GUI.Button(new Rect(Screen.width / 2 - (buttonWidth / 2.5f), Screen.height / 1.26f - (buttonHeight / 2), buttonWidth, buttonHeight), ""))
        {
            SoundManager.PlaySimple(ButtonSound);
            Application.LoadLevel("MenuCollection");
        }
        //Facebook
        if (GUI.Button(new Rect((Screen.width / 2), Screen.height / 1.07f - (buttonHeight / 2), buttonWidth, buttonHeight), ""))
        {

            SoundManager.PlaySimple(ButtonSound);
            // Application.OpenURL hands the address to the system's default browser after the
            // click sound starts.
            Application.OpenURL("https://www.facebook.com/pages/SampleStudio/100000000000000");
        }

    }
   
}
