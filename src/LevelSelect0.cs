/*
 * Shows the tutorial level select. Each of the five rows is an invisible button if its saved
 * unlock entry is true, and a lock icon otherwise. Start creates the saved preferences when the
 * LevelUnlock key is absent, then loads the list that OnGUI reads every frame. The corner buttons
 * go to LevelSelect6 and Levelselect1, and the bottom button plays a sound and returns to
 * MainMenu.
 */
using UnityEngine;

public class LevelSelect0 : MonoBehaviour {
	
	public GUISkin skin;
	private GUISkin skin2;
	public Texture backButton;
	public Texture forwardButton;
	public Texture2D lockIcon;
	/// <summary>
	/// Index 0 holds level 1, so DrawButton needs at least five entries.
	/// </summary>
	private bool[] unlockedList;
	
	public AudioClip ButtonSound;
	
	private float buttonWidth = Screen.width / 1.5f;
	private int buttonHeight = Screen.height / 11;
	private int buttonWidth2 = Screen.height / 9;
	private int buttonHeight2 = Screen.height / 9;


		// Use this for initialization
		void Start ()
		{
				if (!LevelSelectFunctions.HasKey ("LevelUnlock")) {
						PlayerPrefManager.Instance.initializePlayerPrefs ();
				}
				
				unlockedList = LevelSelectFunctions.GetBoolArray ("LevelUnlock");	
		}

		void OnGUI ()
		{
				GUI.skin = skin;
					
				// Row centres are Screen.height divided by yValue; on an 1100-high screen they
				// fall near 286, 423, 564, 710 and 846, for rows 100 high.
				DrawButton (1, 3.85f, "Level00Tutorial1");
				DrawButton (2, 2.6f, "Level00Tutorial2");
				DrawButton (3, 1.95f, "Level00Tutorial3");
				DrawButton (4, 1.55f, "Level00Tutorial4");
				DrawButton (5, 1.3f, "Level00Tutorial5");
		
				if (GUI.Button (new Rect (Screen.width / 10 - buttonWidth2 / 2, Screen.height / 1.085f - buttonHeight2 / 2, buttonWidth2, buttonHeight2), backButton)) {
						Application.LoadLevel ("LevelSelect6");
				}
		
				if (GUI.Button (new Rect (Screen.width / 1.1f - buttonWidth2 / 2, Screen.height / 1.085f - buttonHeight2 / 2, buttonWidth2, buttonHeight2), forwardButton)) {
						Application.LoadLevel ("Levelselect1");
				}
				if (GUI.Button (new Rect (Screen.width / 2 - buttonWidth / 2, Screen.height / 1.04f - buttonHeight / 2, buttonWidth, buttonHeight), string.Empty)) {
						SoundManager.PlaySimple (ButtonSound);
						Application.LoadLevel ("MainMenu");
				}

		}

		void DrawButton (int whichLevel, float yValue, string levelName)

		{

				if (unlockedList [whichLevel - 1]) {
						if (GUI.Button (new Rect (Screen.width / 2 - buttonWidth / 2, Screen.height / yValue - buttonHeight / 2, buttonWidth, buttonHeight), string.Empty)) {
								Application.LoadLevel (levelName);
								SoundManager.PlaySimple (ButtonSound);
						}
				
				} else {
						// The lock icon is a square with sides of buttonHeight, centred
						// horizontally, and it takes no clicks.
						GUI.DrawTexture (new Rect (Screen.width / 2 - buttonHeight / 2, Screen.height / yValue - buttonHeight / 2, buttonHeight, buttonHeight), lockIcon);
				}

		}
}
