/*
 * Keeps one object alive across scene loads so the device Back key acts the same in every scene.
 * Each time a new scene loads, the script sorts it into a LevelTypes category by the first eight
 * characters of its name. From that category it picks which scene Back should return to. When
 * Escape is pressed, a menu scene loads that stored scene, and a gameplay scene toggles pause
 * through the SideScroller on the object named "Player".
 */
using UnityEngine;

public class MobileQuit : MonoBehaviour {

	public enum LevelTypes {LevelSelect,Info,HowToPlay,Collections,Glossary,Credits,Stats,Aquarium,GiftShop,Gameplay,Other}
	/// <summary>
	/// Name of the last scene classified; a load with the same name is ignored.
	/// </summary>
	private string currentLevel;
	private string previousLevel;
	private LevelTypes levelTypes;
	
	// Use this for initialization
	void  Start (){
		// Without this the object would be destroyed on the first scene change, and later scenes
		// would get no Back handling.
		DontDestroyOnLoad (gameObject);
		// Seeding with the splash scene name means a later load of that name is skipped in
		// OnLevelWasLoaded.
		currentLevel = "CompanySplashScreen";
		levelTypes = LevelTypes.Other;
		}
	
	void  OnLevelWasLoaded (int level){
			// Reloading the current scene leaves levelTypes and previousLevel unchanged.
			if (Application.loadedLevelName != currentLevel) {
			
							// Names under eight characters skip classification and keep the old
							// levelTypes; this guard is what keeps Substring(0, 8) from throwing.
							// For example "Level01" (7 chars) is skipped, while "Level012" falls
							// through to Gameplay.
							if (Application.loadedLevelName.Length >= 8) {
											if (Application.loadedLevelName.Substring (0, 8) == "MenuInfo") {
															print ("On A MenuInfo Screen");
														levelTypes = LevelTypes.Info;
											} else if (Application.loadedLevelName.Substring (0, 8) == "Level00G") {
															print ("On A Glossary Screen");
														levelTypes = LevelTypes.Glossary;
											} else if (Application.loadedLevelName.Substring (0, 8) == "Level00C") {
															print ("On A Credits Screen");
														levelTypes = LevelTypes.Credits;
											} else if (Application.loadedLevelName.Substring (0, 8) == "MenuInst") {
															print ("On A HowToPlay Screen");
														levelTypes = LevelTypes.HowToPlay;
											} else if (Application.loadedLevelName.Substring (0, 8) == "LevelSel") {
															print ("On A LevelSelect Screen");
														levelTypes = LevelTypes.LevelSelect;
											} else if (Application.loadedLevelName.Substring (0, 8) == "MenuColl") {
															print ("On A Collections Screen");
														levelTypes = LevelTypes.Collections;
											} else if (Application.loadedLevelName.Substring (0, 8) == "MenuStat") {
															print ("On A Stats Screen");
														levelTypes = LevelTypes.Stats;
											} else if (Application.loadedLevelName.Substring (0, 8) == "Aquarium") {
															print ("On An Aquarium Screen");
														levelTypes = LevelTypes.Aquarium;
											} else if (Application.loadedLevelName.Substring (0, 8) == "GiftShop") {
															print ("On A Giftshop Screen");
														levelTypes = LevelTypes.GiftShop;
											} else if (Application.loadedLevelName.Substring (0, 8) == "MainMenu") {
														levelTypes = LevelTypes.Other;
											} else {
											levelTypes = LevelTypes.Gameplay;
										}
								}
			
				// Maps the category to the scene that Back loads, so the menus form a fixed tree
				// rooted at MainMenu.
				switch (levelTypes) {
						case LevelTypes.Aquarium:
							previousLevel = "MenuCollection";
							break;
						case LevelTypes.Collections:
							previousLevel = "MainMenu";
							break;
						case LevelTypes.Credits:
							previousLevel = "MenuInfo";
							break;
						case LevelTypes.GiftShop:
							previousLevel = "MenuCollection";
							break;
						// Gameplay keeps whatever previousLevel was set before, since Back in
						// gameplay pauses instead of loading.
						case LevelTypes.Gameplay:
							break;
						case LevelTypes.Glossary:
							previousLevel = "MenuInfo";
							break;
						case LevelTypes.HowToPlay:
							previousLevel = "MainMenu";
							break;
						case LevelTypes.Info:
							previousLevel = "MainMenu";
							break;
						case LevelTypes.LevelSelect:
							previousLevel = "MainMenu";
							break;
						// Other covers MainMenu itself, so Back on the main menu reloads MainMenu.
						case LevelTypes.Other:
							previousLevel = "MainMenu";
							break;
						case LevelTypes.Stats:
							previousLevel = "MenuInfo";
							break;
						default:
							print ("UnknownLevel");
							break;
						}
			
				print (previousLevel + " is the previous level");
				Debug.Log (Application.loadedLevelName);
				currentLevel = Application.loadedLevelName;
			
			}
	}
	
	// Update is called once per frame
	void  Update (){
		
	// Check if Back was pressed this frame
	if (Input.GetKeyDown(KeyCode.Escape))
	{
		print(levelTypes + " Current LevelType");
		// Every category except Gameplay goes back by loading previousLevel.
		if(levelTypes != LevelTypes.Gameplay)
		{
			Application.LoadLevel(previousLevel);
		}
		else if(levelTypes == LevelTypes.Gameplay)
		{
			SideScroller playerController;
			playerController = GameObject.Find("Player").GetComponent<SideScroller>();
			// The button sound plays on every press, even when gameState is neither ACTIVE nor
			// PAUSED and nothing toggles.
			SoundManager.PlaySimple(playerController.ButtonSound);

						if(playerController.gameState == SideScroller.GameStates.ACTIVE)
						{
							playerController.gameState = SideScroller.GameStates.PAUSED;
							// Update still runs at timeScale 0, so a second press can reach the
							// PAUSED branch and resume.
							Time.timeScale = 0;
						}
						else if (playerController.gameState == SideScroller.GameStates.PAUSED)
						{
							playerController.gameState = SideScroller.GameStates.ACTIVE;
							Time.timeScale = 1;
						}
						
		}
		print("Back button pressed");
	}
}
}
