/*
 * Shows this level's shop gift texture only when both the "GiftNew" and "GiftText" flags at
 * levelNumber - 1 are set, then rewrites the stored "GiftText" array. Start reads both arrays into
 * fields that checkGiftText and NewGiftTimer use, so those two calls must come after the reads.
 */
using UnityEngine;

public class GiftItemNewTextShop : MonoBehaviour {
	
	private bool[] Gift;
	private bool[] GiftText;
	public int levelNumber = 1;
	
	// Use this for initialization
	void Start () {
	  if (LevelSelectFunctions.HasKey("GiftNew") == false)
		{
	    PlayerPrefManager.Instance.initializePlayerPrefs();
		}
		
		guiTexture.enabled = false;
        Gift = LevelSelectFunctions.GetBoolArray("GiftNew");
        GiftText = LevelSelectFunctions.GetBoolArray("GiftText");
        
        if (GiftText[levelNumber - 1] && Gift[levelNumber -1])
        {
            guiTexture.enabled = true;
        }
        else
        {
            guiTexture.enabled = false;
        }
		
		// Visibility is already decided at this point. checkGiftText may set this level's GiftText
		// entry when its GiftNew flag is true, and NewGiftTimer then clears and saves that entry,
		// so it ends up false.
		checkGiftText();
		NewGiftTimer();
	}
	
    void checkGiftText()
    {
	 foreach (bool hasText in GiftText)
        {
            if (!hasText)
            {
			 if (Gift[levelNumber -1])
				{
                 GiftText[levelNumber - 1] = true;
				 LevelSelectFunctions.SetBoolArray("GiftText", GiftText);
				   }
            }
        }
    }
	
	void NewGiftTimer() {
		GiftText[levelNumber -1] = false;
		LevelSelectFunctions.SetBoolArray("GiftText", GiftText);
	}
}
