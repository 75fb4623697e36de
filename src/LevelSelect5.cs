using UnityEngine;

/// <summary>
/// Shows the level-select page for levels 26 to 30. Start first makes sure the unlock prefs exist,
/// then caches them in unlockedList. Every OnGUI call draws the five slots through DrawButton:
/// unlocked levels become buttons that load the named scene and play ButtonSound, and locked ones
/// show lockIcon. The back arrow loads Levelselect4, the forward arrow loads Levelselect6, and a
/// bottom bar loads MainMenu.
/// </summary>
public class LevelSelect5 : MonoBehaviour {
	
	public GUISkin skin;
	private GUISkin skin2;
	public Texture backButton;
	public Texture forwardButton;
	public Texture2D lockIcon;
	private bool[] unlockedList;
	private float buttonWidth = Screen.width/1.5f;
	private int buttonHeight = Screen.height/11;
	private int buttonWidth2 = Screen.height/9;
	private int buttonHeight2 = Screen.height/9;
	
	public AudioClip ButtonSound;
	
	void Start() {
		if(!LevelSelectFunctions.HasKey("LevelUnlock")){
			PlayerPrefManager.Instance.initializePlayerPrefs();
		}
		// The cached array is not refreshed while this page stays open.
		unlockedList = LevelSelectFunctions.GetBoolArray("LevelUnlock");
	
	}

	
	void OnGUI() {
		GUI.skin = skin;
		// Slot centres fall at height / yValue: at height 1000 these land at about 260, 385, 513,
		// 645 and 769.
		DrawButton(26, 3.85f, "Level07AirDespair" );
		DrawButton(27, 2.6f, "Level05SquidOodleJump" );
		DrawButton(28, 1.95f, "Level12InaPinch" );
		DrawButton(29, 1.55f, "Level15CrabTank" );
		DrawButton(30, 1.30f, "Level14DD2" );


		if(GUI.Button(new Rect(Screen.width/10 - buttonWidth2/2, Screen.height/1.085f - buttonHeight2/2, buttonWidth2, buttonHeight2), backButton)){
			Application.LoadLevel("Levelselect4");
		}

		if(GUI.Button(new Rect(Screen.width/1.1f - buttonWidth2/2, Screen.height/1.085f - buttonHeight2/2, buttonWidth2, buttonHeight2), forwardButton)){
			Application.LoadLevel("Levelselect6");
		}
		
		if(GUI.Button(new Rect(Screen.width/2 - buttonWidth/2, Screen.height/1.04f - buttonHeight/2, buttonWidth, buttonHeight), "")){
			// The sound is played before the scene change is requested.
			SoundManager.PlaySimple(ButtonSound);
			Application.LoadLevel("MainMenu");
		}
		
	
	}

	void DrawButton(int whichLevel, float yValue, string levelName ){
		// Level 30 reads index 29. The lock icon uses buttonHeight for both its width and its
		// height, so it stays square, and it is centred with Screen.width / 2.
		if(unlockedList[whichLevel-1]){
				//level has been unlocked, show a button
				if(GUI.Button(new Rect(Screen.width/2 - buttonWidth/2, Screen.height/yValue - buttonHeight/2, buttonWidth, buttonHeight), "")){
					Application.LoadLevel(levelName);
					SoundManager.PlaySimple(ButtonSound);
				}
				
			}else{  
					GUI.DrawTexture(new Rect(
						Screen.width/2 - buttonHeight/2, 
						Screen.height/yValue - buttonHeight/2, 
						buttonHeight, 
						buttonHeight), 
					lockIcon);
			}
	}
}
