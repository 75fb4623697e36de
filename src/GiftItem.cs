/*
 * Shows this object's GUITexture once the stored "StarCount" for this level reaches its
 * "StarCountRequirements" entry, reading both arrays at levelNumber - 1.
 */
using UnityEngine;

public class GiftItem : MonoBehaviour {
	public int levelNumber = 1;
	
	// Use this for initialization
	void Start () {
	    if (LevelSelectFunctions.HasKey("StarCountRequirements") == false)
		{
	    PlayerPrefManager.Instance.initializePlayerPrefs();
		}
		
		guiTexture.enabled = false;
        int[] StarCount = LevelSelectFunctions.GetIntArray("StarCount"); 
        int[] Requirements = LevelSelectFunctions.GetIntArray("StarCountRequirements");
        
        // Equal counts pass: 3 stars against a requirement of 3 shows the texture.
        if (StarCount[levelNumber - 1] >= Requirements[levelNumber - 1])
        {
            guiTexture.enabled = true;
        }
	}
}
