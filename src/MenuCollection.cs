    /*
     * Draws the collection menu's five image-less buttons: two, one of them a tall right-side
     * area, load AquariumTank0; two, one of them a tall left-side area, load GiftShop; and one
     * returns to MainMenu, each also playing ButtonSound.
     */
    using UnityEngine;

public class MenuCollection : MonoBehaviour {

    
    public GUISkin skin;

    public AudioClip ButtonSound;

    float buttonWidth = Screen.width / 1.5f;
    int buttonHeight = Screen.height / 10;

	void OnGUI () {
        GUI.skin = skin;

       

        //Level 1
        if (GUI.Button(new Rect(Screen.width / 2 - (buttonWidth / 2), Screen.height / 1.54f - (buttonHeight / 2), buttonWidth, buttonHeight), ""))
        {
            Application.LoadLevel("AquariumTank0");
            SoundManager.PlaySimple(ButtonSound);
        }
        //Level 2 Right
        if (GUI.Button(new Rect(Screen.width - (buttonWidth * 0.7f), Screen.height *0.2f  - (buttonHeight / 2), buttonWidth, buttonHeight *4), ""))
        {

            // This button is four rows tall and placed at width - 0.7 * buttonWidth: at width 1000
            // it runs from x ≈ 533.3 to 1200, past the right edge.
            Application.LoadLevel("AquariumTank0");
            SoundManager.PlaySimple(ButtonSound);
        }
        //Touch Budget
        if (GUI.Button(new Rect(Screen.width / 2 - (buttonWidth / 2), Screen.height / 1.3f - (buttonHeight / 2), buttonWidth, buttonHeight), ""))
        {
            Application.LoadLevel("GiftShop");
            SoundManager.PlaySimple(ButtonSound);
        }
        //Level 1 Left
        if (GUI.Button(new Rect(Screen.width / 6 - (buttonWidth / 2), Screen.height *0.2f  - (buttonHeight / 2), buttonWidth, buttonHeight *4), ""))
        {

            // Mirrors the right-side area: x = width/6 - buttonWidth/2 ≈ -166.7 at width 1000.
            Application.LoadLevel("GiftShop");
            SoundManager.PlaySimple(ButtonSound);
        }
        //Main Menu
            if (GUI.Button(new Rect(Screen.width / 2 - (buttonWidth / 2), Screen.height / 1.07f - (buttonHeight / 2), buttonWidth, buttonHeight), ""))
        {
            Application.LoadLevel("MainMenu");
            SoundManager.PlaySimple(ButtonSound);
        }

    }
}
