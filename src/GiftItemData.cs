/*
 * Enables this object's GUIText when the "StarCount" entry at levelNumber - 1 is at least the
 * matching "StarCountRequirements" entry.
 */
using UnityEngine;

public class GiftItemData : MonoBehaviour {
	public int levelNumber = 1;
	
	// Use this for initialization
	void Start () {
	    if (LevelSelectFunctions.HasKey("StarCountRequirements") == false)
		{
	    PlayerPrefManager.Instance.initializePlayerPrefs();
		}
		
		guiText.enabled = false;
        int[] StarCount = LevelSelectFunctions.GetIntArray("StarCount"); 
        int[] Requirements = LevelSelectFunctions.GetIntArray("StarCountRequirements");
        
        // The comparison is inclusive, so 2 stars against a requirement of 3 keeps the text
        // hidden, while 3 shows it.
        if (StarCount[levelNumber - 1] >= Requirements[levelNumber - 1])
        {
            guiText.enabled = true;
        }
	}
}
