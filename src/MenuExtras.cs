/*
 * Draws an Extras title and four text buttons in a horizontally centred column, loading the
 * glossary, credits, Aquarium or MainMenu scene.
 */
using UnityEngine;

public class MenuExtras : MonoBehaviour {

    public GUISkin skin;

    /// <summary>
    /// Fixed pixel sizes and y positions, so the layout does not scale with resolution; x = width/2
    /// - 185 centres the 370-pixel column.
    /// </summary>
    int buttonWidth = 370; 
    int buttonHeight= 80;
    public int guiDepth =0;

	void OnGUI () {
		GUI.skin = skin;
		//Extras Label
		GUI.Label(new Rect(Screen.width/2 - buttonWidth/2,50,buttonWidth,buttonHeight),"Extras");
		//Glossary
		if (GUI.Button(new Rect(Screen.width/2 - buttonWidth/2,200,buttonWidth,buttonHeight),"Glossary")){
            Application.LoadLevel("Level00Glossary");
		}
		//Credits
		if (GUI.Button(new Rect(Screen.width/2 - buttonWidth/2,300,buttonWidth,buttonHeight),"Credits")){
            Application.LoadLevel("Level00Credits");
			}
		//Collection
		if (GUI.Button(new Rect(Screen.width/2 - buttonWidth/2,400,buttonWidth,buttonHeight),"Collection")){
            Application.LoadLevel("Aquarium");
		}
		//Main Menu
		if (GUI.Button(new Rect(Screen.width/2 - buttonWidth/2,650,buttonWidth,buttonHeight),"Main Menu")){
            Application.LoadLevel("MainMenu");
		}
	}
}
