using UnityEngine;

/// <summary>
/// Shows the level-select page for levels 16 to 20. It follows a fixed order: Start fills
/// unlockedList from the stored prefs, and each OnGUI pass then reads it. DrawButton turns each
/// level's flag into either a clickable bar that loads the scene and plays a sound, or a lock icon.
/// Arrow buttons lead to Levelselect2 and Levelselect4, and the bottom bar returns to MainMenu.
/// </summary>
public class LevelSelect3 : MonoBehaviour {
	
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
		// The prefs are initialised only when the unlock key is missing, so existing progress is
		// kept.
		if(!LevelSelectFunctions.HasKey("LevelUnlock")){
			PlayerPrefManager.Instance.initializePlayerPrefs();
		}
		unlockedList = LevelSelectFunctions.GetBoolArray("LevelUnlock");
	
	}

	
	void OnGUI() {
		GUI.skin = skin;
		DrawButton(16, 3.85f, "Level24SpringWater" );
		DrawButton(17, 2.6f, "Level16SpAnchor" );
		DrawButton(18, 1.95f, "Level06DiveIn_6CrabDip" );
		DrawButton(19, 1.55f, "Level13WindingDown" );
		DrawButton(20, 1.30f, "Level11DD0a" );


		if(GUI.Button(new Rect(Screen.width/10 - buttonWidth2/2, Screen.height/1.085f - buttonHeight2/2, buttonWidth2, buttonHeight2), backButton)){
			Application.LoadLevel("Levelselect2");
		}

		// The right arrow's centre is at width / 1.1: on a 1100-wide screen that is 1000, so a
		// 100-pixel button starts at 950.
		if(GUI.Button(new Rect(Screen.width/1.1f - buttonWidth2/2, Screen.height/1.085f - buttonHeight2/2, buttonWidth2, buttonHeight2), forwardButton)){
			Application.LoadLevel("Levelselect4");
		}
		
		if(GUI.Button(new Rect(Screen.width/2 - buttonWidth/2, Screen.height/1.04f - buttonHeight/2, buttonWidth, buttonHeight), "")){
			SoundManager.PlaySimple(ButtonSound);
			Application.LoadLevel("MainMenu");
		}
		
	
	}

	void DrawButton(int whichLevel, float yValue, string levelName ){
		// Level 16 is read from index 15. Because GUI.Button reports a click only on the pass it
		// happens, the button must be drawn on every OnGUI call.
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
