/*
 * Shows the level-select page for levels 6 to 10 with Unity's immediate-mode GUI. Start loads the
 * saved unlock flags once. Each OnGUI pass then sends every level through DrawButton, which draws
 * a clickable bar for an unlocked level or a lock icon otherwise. It also draws arrow buttons to
 * the neighbouring select scenes and a bottom bar that returns to the main menu.
 */
using UnityEngine;

public class LevelSelect1 : MonoBehaviour {
	
	public GUISkin skin;
	private GUISkin skin2;
	public Texture backButton;
	public Texture forwardButton;
	public Texture2D lockIcon;
	private bool[] unlockedList;
	/// <summary>
	/// These sizes are taken from the screen when the component is created: on a 1200-pixel-wide
	/// screen the bar is 800 wide.
	/// </summary>
	private float buttonWidth = Screen.width/1.5f;
	private int buttonHeight = Screen.height/11;
	private int buttonWidth2 = Screen.height/9;
	private int buttonHeight2 = Screen.height/9;
	public AudioClip ButtonSound;
	
	void Start() {
		// When no unlock record is stored yet, defaults are written first so the read below has a
		// key to find.
		if(!LevelSelectFunctions.HasKey("LevelUnlock")){
			PlayerPrefManager.Instance.initializePlayerPrefs();
		}
		unlockedList = LevelSelectFunctions.GetBoolArray("LevelUnlock");
	
	}

	
	void OnGUI() {
		GUI.skin = skin;
		DrawButton(6, 3.85f, "Level00Tutorial6PBJellyTime" );
		DrawButton(7, 2.6f, "Level00Tutorial7CrabbySplatty" );
		DrawButton(8, 1.95f, "Level00Tutorial8RayOn" );
		DrawButton(9, 1.55f, "Level00Tutorial9PokeyMine" );
		DrawButton(10, 1.30f, "Level00Tutorial10SkinnyDip" );


		if(GUI.Button(new Rect(Screen.width/10 - buttonWidth2/2, Screen.height/1.085f - buttonHeight2/2, buttonWidth2, buttonHeight2), backButton)){
			Application.LoadLevel("Levelselect0");
		}

		if(GUI.Button(new Rect(Screen.width/1.1f - buttonWidth2/2, Screen.height/1.085f - buttonHeight2/2, buttonWidth2, buttonHeight2), forwardButton)){
			Application.LoadLevel("Levelselect2");
		}
		
		if(GUI.Button(new Rect(Screen.width/2 - buttonWidth/2, Screen.height/1.04f - buttonHeight/2, buttonWidth, buttonHeight), "")){
			SoundManager.PlaySimple(ButtonSound);
			Application.LoadLevel("MainMenu");
		}
		
	
	}

	void DrawButton(int whichLevel, float yValue, string levelName ){
		// Level numbers start at 1 and the array at 0, so level 6 reads index 5. yValue divides
		// the screen height to place the slot's centre: at height 1100, 2.6 gives about 423, and
		// subtracting half of the 100-pixel height puts the top at about 373.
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
