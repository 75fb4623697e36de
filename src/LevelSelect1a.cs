/*
 * Draws the level-select page for levels 6 to 10 with the immediate-mode GUI, and it plays no
 * sounds. Start reads the stored unlock flags, and each OnGUI call passes every slot to
 * DrawButton. DrawButton shows a button that loads the level when the level is unlocked, and a
 * lock icon when it is not. Arrow buttons load the previous and next select scenes, and a bottom
 * bar loads MainMenu.
 */
using UnityEngine;
public class LevelSelect1a : MonoBehaviour {
	
	public GUISkin skin;
	private GUISkin skin2;
	public Texture backButton;
	public Texture forwardButton;
	public Texture2D lockIcon;
	private bool[] unlockedList;
	private float buttonWidth = Screen.width/1.5f;
	private int buttonHeight = Screen.height/11;
	/// <summary>
	/// The arrow buttons are square, with both sides taken from the screen height: at height 900
	/// they are 100 pixels.
	/// </summary>
	private int buttonWidth2 = Screen.height/9;
	private int buttonHeight2 = Screen.height/9;

	void Start() {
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
		DrawButton(10, 1.30f, "Level00Tutorial10" );


		// The left arrow is centred at a tenth of the screen width, so on a 1000-wide screen its
		// left edge is at 100 - 50 = 50.
		if(GUI.Button(new Rect(Screen.width/10 - buttonWidth2/2, Screen.height/1.085f - buttonHeight2/2, buttonWidth2, buttonHeight2), backButton)){
			Application.LoadLevel("Levelselect0");
		}

		if(GUI.Button(new Rect(Screen.width/1.1f - buttonWidth2/2, Screen.height/1.085f - buttonHeight2/2, buttonWidth2, buttonHeight2), forwardButton)){
			Application.LoadLevel("Levelselect2");
		}
		
		if(GUI.Button(new Rect(Screen.width/2 - buttonWidth/2, Screen.height/1.04f - buttonHeight/2, buttonWidth, buttonHeight), "")){
			Application.LoadLevel("MainMenu");
		}
		
	
	}

	void DrawButton(int whichLevel, float yValue, string levelName ){
		// The 1-based level number is shifted down by one to index the array. A locked slot draws
		// a square icon whose side is the bar height, centred horizontally.
		if(unlockedList[whichLevel-1]){
				//level has been unlocked, show a button
				if(GUI.Button(new Rect(Screen.width/2 - buttonWidth/2, Screen.height/yValue - buttonHeight/2, buttonWidth, buttonHeight), "")){
					Application.LoadLevel(levelName);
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
