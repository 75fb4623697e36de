/*
 * Shows this object's GUITexture when any entry of the stored "AquariumNew" array is true,
 * initializing prefs first if that key is missing.
 */
using UnityEngine;

public class AquariumItemNewMenus : MonoBehaviour {
	public bool AquariumNewText;
	public int levelNumber = 1;
	
	// Use this for initialization
	void Start () {
	  if (LevelSelectFunctions.HasKey("AquariumNew") == false)
		{
	    PlayerPrefManager.Instance.initializePlayerPrefs();
		}
		
		guiTexture.enabled = false;
        bool[] AquariumNew = LevelSelectFunctions.GetBoolArray("AquariumNew");

        foreach (bool isNew in AquariumNew)
        {
            if (isNew)
            {
                // The field is only ever set to true here, so a value ticked in the inspector also
                // shows the texture when no entry is new.
                AquariumNewText = true;
            }
        }

        if (AquariumNewText)
        {
            guiTexture.enabled = true;
        }
        else
        {
            guiTexture.enabled = false;
        }
		
	}

}
