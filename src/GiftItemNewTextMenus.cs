/*
 * Shows this object's GUITexture when any entry of the stored "GiftText" array is true,
 * initializing prefs first if that key is missing.
 */
using UnityEngine;

public class GiftItemNewTextMenus : MonoBehaviour {
	public bool NewGift;
	public int levelNumber = 1;
	
	// Use this for initialization
	void Start () {
	  if (LevelSelectFunctions.HasKey("GiftText") == false)
		{
	    PlayerPrefManager.Instance.initializePlayerPrefs();
		}
		
		guiTexture.enabled = false;
        bool[] GiftNewText = LevelSelectFunctions.GetBoolArray("GiftText");
        
        foreach (bool isNew in GiftNewText)
        {
            if (isNew)
            {
                // The field is never reset here, so ticking it in the inspector shows the texture
                // even when every entry is false.
                NewGift = true;
            }
        }
        
        if (NewGift)
        {
            guiTexture.enabled = true;
        }
        else
        {
            guiTexture.enabled = false;
        }
	}
}
