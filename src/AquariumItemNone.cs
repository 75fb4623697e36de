/*
 * Shows this object's GUITexture only while none of five levels, given as one-based numbers in the
 * inspector, has its "AquariumItems" flag set.
 */
using UnityEngine;

public class AquariumItemNone : MonoBehaviour {
	public int levelNumber1 = 1;
	public int levelNumber2 = 2;
	public int levelNumber3 = 3;
	public int levelNumber4 = 4;
	public int levelNumber5 = 5;
	
	// Use this for initialization
	void Start () {
	    if (LevelSelectFunctions.HasKey("AquariumItems") == false)
		{
	    PlayerPrefManager.Instance.initializePlayerPrefs();
		}
		
		guiTexture.enabled = true;
        bool[] AquariumUnlock = LevelSelectFunctions.GetBoolArray("AquariumItems");
        
        // With the defaults this checks indices 0 to 4, and any one owned item hides the texture.
        if (AquariumUnlock[levelNumber1 - 1] ||
		AquariumUnlock[levelNumber2 - 1] ||
		AquariumUnlock[levelNumber3 - 1] ||
		AquariumUnlock[levelNumber4 - 1] ||
		AquariumUnlock[levelNumber5 - 1])
        {
            guiTexture.enabled = false;
        }
	}
}
