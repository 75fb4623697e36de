using UnityEngine;

/// <summary>
/// Shows the second page of levels, numbered 11 to 15, each mapped to its own scene name. Start
/// caches the unlock array, creating default prefs first if none exist. OnGUI then redraws five
/// slots through DrawButton. Each unlocked slot gets a button that loads its scene and plays
/// ButtonSound, and each locked slot gets the lock icon. The arrows lead to Levelselect1 and
/// Levelselect3, and a bottom bar returns to MainMenu.
/// </summary>
public class LevelSelect2 : MonoBehaviour {
	
	public GUISkin skin;
	private GUISkin skin2;
	public Texture backButton;
	public Texture forwardButton;
	public Texture2D lockIcon;
	private bool[] unlockedList;
	/// <summary>
	/// The widths use float division, while the heights are ints and so are rounded down.
	/// </summary>
	private float buttonWidth = Screen.width/1.5f;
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
		// The second argument is a divisor of the screen height, so smaller values place a slot
		// lower: 3.85 is near the top and 1.30 near the bottom.
		DrawButton(11, 3.85f, "Level06DiveIn" );
		DrawButton(12, 2.6f, "Level23SquidWardHo" );
		DrawButton(13, 1.95f, "Level20WheresMyAir" );
		DrawButton(14, 1.55f, "Level25SteamPot" );
		DrawButton(15, 1.30f, "Level17DD0" );


		if(GUI.Button(new Rect(Screen.width/10 - buttonWidth2/2, Screen.height/1.085f - buttonHeight2/2, buttonWidth2, buttonHeight2), backButton)){
			Application.LoadLevel("Levelselect1");
		}

		if(GUI.Button(new Rect(Screen.width/1.1f - buttonWidth2/2, Screen.height/1.085f - buttonHeight2/2, buttonWidth2, buttonHeight2), forwardButton)){
			Application.LoadLevel("Levelselect3");
		}
		
		if(GUI.Button(new Rect(Screen.width/2 - buttonWidth/2, Screen.height/1.04f - buttonHeight/2, buttonWidth, buttonHeight), "")){
			SoundManager.PlaySimple(ButtonSound);
			Application.LoadLevel("MainMenu");
		}
		
	
	}

	void DrawButton(int whichLevel, float yValue, string levelName ){
		// Level 11 reads index 10. The array must hold at least 15 entries, or this lookup throws.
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
