/*
 * Enables this object's GUIText when the "LevelUnlock" flag at levelNumber - 1 is set, so level 1
 * checks index 0.
 */
using UnityEngine;

public class StarCounterMenuIconText : MonoBehaviour {
	public int levelNumber = 1;
	
	// Use this for initialization
	void Start () {
	           if (LevelSelectFunctions.HasKey("LevelUnlock") == false)
		{
	    PlayerPrefManager.Instance.initializePlayerPrefs();
		}
		
		guiText.enabled = false;
        bool[] LevelUnlock = LevelSelectFunctions.GetBoolArray("LevelUnlock");

        if (LevelUnlock[levelNumber - 1])
        {
            guiText.enabled = true;
        }
	}
}
