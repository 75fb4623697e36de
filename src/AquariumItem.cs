/*
 * Shows this object's GUI texture only if the saved AquariumItems flag for its slot is true,
 * creating default saved data first when that key is absent.
 */
using UnityEngine;

public class AquariumItem : MonoBehaviour {

    public int levelNumber1 = 1;

	// Use this for initialization
	void Start () {
        //if player looses this save file
        if (!LevelSelectFunctions.HasKey("AquariumItems"))
        {
            PlayerPrefManager.Instance.initializePlayerPrefs();
        }

        guiTexture.enabled = false;
        bool[] itemsAquarium = LevelSelectFunctions.GetBoolArray("AquariumItems");

        // The slot number is one-based, so levelNumber1 of 1 reads element 0.
        if (itemsAquarium[levelNumber1 - 1])
        {
            guiTexture.enabled = true;
        }
        
	}
}
