/*
 * Enables this object's GUITexture when the "LevelUnlock" flag at levelNumber - 1 is set,
 * initializing prefs first if that key is missing.
 */
using UnityEngine;

public class StarCounterMenuIcon : MonoBehaviour {
	public int levelNumber = 1;
	
	// Use this for initialization
	void Start () {
	           if (LevelSelectFunctions.HasKey("LevelUnlock") == false)
		{
	    PlayerPrefManager.Instance.initializePlayerPrefs();
		}
		
		guiTexture.enabled = false;
        bool[] LevelUnlock = LevelSelectFunctions.GetBoolArray("LevelUnlock");

        if (LevelUnlock[levelNumber - 1])
        {
            guiTexture.enabled = true;
        }
	}
}
