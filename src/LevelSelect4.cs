using UnityEngine;

/// <summary>
/// Shows the level-select page for levels 21 to 25 with OnGUI immediate-mode controls. The unlock
/// flags are read once in Start, after default prefs are created if needed. Each frame, DrawButton
/// lays the five slots down the screen centre, drawing a button for an unlocked level and a lock
/// icon for a locked one. Arrows go to Levelselect3 and Levelselect5, and a bottom bar goes to
/// MainMenu with a sound.
/// </summary>
public class LevelSelect4 : MonoBehaviour {
	
	public GUISkin skin;
	private GUISkin skin2;
	public Texture backButton;
	public Texture forwardButton;
	public Texture2D lockIcon;
	private bool[] unlockedList;
	private float buttonWidth = Screen.width/1.5f;
	/// <summary>
	/// This height is shared by the level bars, the bottom bar and the lock icon's side.
	/// </summary>
	private int buttonHeight = Screen.height/11;
	private int buttonWidth2 = Screen.height/9;
	private int buttonHeight2 = Screen.height/9;
	
	public AudioClip ButtonSound;
	
	void Start() {
		if(!LevelSelectFunctions.HasKey("LevelUnlock")){
			PlayerPrefManager.Instance.initializePlayerPrefs();
		}
		unlockedList = LevelSelectFunctions.GetBoolArray("LevelUnlock");
	
	}

	
	void OnGUI() {
		GUI.skin = skin;
		// Unlock indices 21 to 25 follow the page order, while the scene names do not follow
		// numeric order.
		DrawButton(21, 3.85f, "Level01DownTheDrain" );
		DrawButton(22, 2.6f, "Level10OhBouy" );
		DrawButton(23, 1.95f, "Level22MolluskMaddness" );
		DrawButton(24, 1.55f, "Level04Splunkin" );
		DrawButton(25, 1.30f, "Level11DD1" );


		if(GUI.Button(new Rect(Screen.width/10 - buttonWidth2/2, Screen.height/1.085f - buttonHeight2/2, buttonWidth2, buttonHeight2), backButton)){
			Application.LoadLevel("Levelselect3");
		}

		if(GUI.Button(new Rect(Screen.width/1.1f - buttonWidth2/2, Screen.height/1.085f - buttonHeight2/2, buttonWidth2, buttonHeight2), forwardButton)){
			Application.LoadLevel("Levelselect5");
		}
		
		// The main-menu bar sits at height / 1.04: at height 1040 its centre is 1000, so a
		// 94-pixel bar's top is at 953.
		if(GUI.Button(new Rect(Screen.width/2 - buttonWidth/2, Screen.height/1.04f - buttonHeight/2, buttonWidth, buttonHeight), "")){
			SoundManager.PlaySimple(ButtonSound);
			Application.LoadLevel("MainMenu");
		}
		
	
	}

	void DrawButton(int whichLevel, float yValue, string levelName ){
		// Level 25 reads index 24. Each call either returns early through the button branch or
		// draws the icon, and it changes no state.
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
