/*
 * Draws a titled menu of full-width text buttons, each loading its scene directly without sound:
 * three prototype levels, the first reef level select, and the main menu.
 */
using UnityEngine;

public class LevelSelect : MonoBehaviour {
	
	public GUISkin skin;
	/// <summary>
	/// Dividing by one keeps the full screen width, so every row's x works out to zero. Rows are
	/// centred at height/3.5, /2.5, /2, /1.5 and /1.1; on a 1000-high screen their tops are about
	/// 236, 350, 450, 617 and 859.
	/// </summary>
	private int buttonWidth = Screen.width /1;
	private int buttonHeight = Screen.height / 10;
	// Use this for initialization
	void Start () {
		
	}
	
	void OnGUI ()
	{
		GUI.skin = skin;
		GUI.Box( new Rect ( Screen.width / 2 - buttonWidth / 2, Screen.height / 10 - buttonHeight/2, buttonWidth, buttonHeight), "Extra Levels");
		if(GUI.Button(new Rect(Screen.width / 2 - buttonWidth / 2, Screen.height / 3.5f - buttonHeight/2, buttonWidth, buttonHeight), "LP1 Deep Dive 0-1500m "))
		{
			Application.LoadLevel("PrototypeLevel01");
		}
		if(GUI.Button(new Rect(Screen.width / 2 - buttonWidth / 2, Screen.height / 2.5f - buttonHeight/2, buttonWidth, buttonHeight), "L2 Deep Dive 0-1500m Prototype"))
		{
			Application.LoadLevel("Level02");
		}
		if(GUI.Button(new Rect(Screen.width / 2 - buttonWidth / 2, Screen.height /2 - buttonHeight/2, buttonWidth, buttonHeight), "L3 Protytype Puzzle "))
		{
			Application.LoadLevel("Level03");
		}
		if(GUI.Button(new Rect(Screen.width / 2 - buttonWidth / 2, Screen.height /1.5f - buttonHeight/2, buttonWidth, buttonHeight), "Reef 1"))
		{
			Application.LoadLevel("Levelselect1");
		}
		if(GUI.Button(new Rect(Screen.width / 2 - buttonWidth / 2, Screen.height / 1.1f - buttonHeight/2, buttonWidth, buttonHeight), "Main Menu"))
		{
			Application.LoadLevel("MainMenu");
		}

	}
}
