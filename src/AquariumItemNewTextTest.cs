/*
 * Shows this object's GUITexture when the "AquariumNew" flag at levelNumber - 1 is set, then
 * clears and saves that flag, so the badge appears on only one Start.
 */
using UnityEngine;

public class AquariumItemNewTextTest : MonoBehaviour {
	public int levelNumber = 1;
	
	// Use this for initialization
	void Start () {
	  if (LevelSelectFunctions.HasKey("AquariumNew") == false)
		{
	    PlayerPrefManager.Instance.initializePlayerPrefs();
		}
		
		guiTexture.enabled = false;
        bool[] AquariumNew = LevelSelectFunctions.GetBoolArray("AquariumNew");
        
        if (AquariumNew[levelNumber - 1])
        {
            guiTexture.enabled = true;
        }
        else
        {
            guiTexture.enabled = false;
        }
		
		// This runs after visibility is decided, so clearing the flag hides the badge from the
		// next load onward, not on this one.
		NewGiftTimer();
	}
	
	void NewGiftTimer() {
        bool[] AquariumNew = LevelSelectFunctions.GetBoolArray("AquariumNew");
		AquariumNew[levelNumber - 1] = false;
		LevelSelectFunctions.SetBoolArray("AquariumNew", AquariumNew);
	}
}
