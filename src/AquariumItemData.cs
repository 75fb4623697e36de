/*
 * Shows this object's GUIText only when the "AquariumItems" flag at levelNumber - 1 is set,
 * initializing prefs first if that key is missing.
 */
using UnityEngine;

public class AquariumItemData : MonoBehaviour {
	public int levelNumber = 1;
	
	// Use this for initialization
	void Start () {
	    if (LevelSelectFunctions.HasKey("AquariumItems") == false)
		{
	    PlayerPrefManager.Instance.initializePlayerPrefs();
		}
		
		guiText.enabled = false;
        bool[] AquariumUnlock = LevelSelectFunctions.GetBoolArray("AquariumItems");
        
        if (AquariumUnlock[levelNumber - 1])
        {
            guiText.enabled = true;
        }
	}
}
