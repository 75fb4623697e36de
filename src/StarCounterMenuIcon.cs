using UnityEngine;

/// <summary>
/// Shows the star counter icon once the 1-based levelNumber is unlocked.
/// </summary>
public class StarCounterMenuIcon : MonoBehaviour {
	public int levelNumber = 1;
	
	// Use this for initialization
	void Start () {
	           if (LevelSelectFunctions.HasKey("LevelUnlock") == false)
		{
	    PlayerPrefManager.Instance.initializePlayerPrefs();
		}
		
		guiTexture.enabled = false;
        bool[] ReefCompleteLevelUnlock = LevelSelectFunctions.GetBoolArray("LevelUnlock");

        if (ReefCompleteLevelUnlock[levelNumber - 1])
        {
            guiTexture.enabled = true;
        }
	}
}
