/*
 * Shows this object's GUITexture when the "LevelUnlock" flag at index levelNumber is set, so level
 * 1 reads index 1, one past the levelNumber - 1 slot.
 */
using UnityEngine;

public class ReefcompleteMenuIcon : MonoBehaviour {
	public int levelNumber = 1;
	
	// Use this for initialization
	void Start () {
	           if (LevelSelectFunctions.HasKey("LevelUnlock") == false)
		{
	    PlayerPrefManager.Instance.initializePlayerPrefs();
		}
		
		guiTexture.enabled = false;
        bool[] ReefCompleteLevelUnlock = LevelSelectFunctions.GetBoolArray("LevelUnlock");

        if (ReefCompleteLevelUnlock[levelNumber])
        {
            guiTexture.enabled = true;
        }
	}
}
