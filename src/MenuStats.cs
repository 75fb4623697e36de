/*
 * Shows saved progress (record depth, animal and gift counts, and a completion percentage), all
 * recomputed from LevelSelectFunctions arrays on every OnGUI call. It picks one of four skins by
 * screen width and offers a full-width button back to MenuInfo.
 */
using UnityEngine;

public class MenuStats : MonoBehaviour {
	public GUISkin skin;
    public GUISkin skin2;
    public GUISkin skin3;
    public GUISkin skin4;
    public int guiDepth =0;
    public AudioClip ButtonSound;

    float buttonWidth = Screen.width / 1.5f;
    int buttonHeight = Screen.height / 10;

    //variables for displaying save data

   
    int buttonWidth2 = Screen.height / 2;
    /// <summary>
    /// Label width and height both derive from Screen.height, taken once when the component is
    /// created.
    /// </summary>
    int buttonHeight2 = Screen.height / 2;

    public int GiftCount()
    {
        int count = 0;
        // Counts levels whose stored star count meets the requirement at the same index, so
        // StarCountRequirements must be at least as long as StarCount.
        for (int i = 0; i <= LevelSelectFunctions.GetIntArray("StarCount").Length - 1; i++)
        {
            if (LevelSelectFunctions.GetIntArray("StarCount")[i] >=
                LevelSelectFunctions.GetIntArray("StarCountRequirements")[i])
            {
                count++;
            }
        }

        return count;

    }

    public int LevelsUnlocked()
    {
        int count = 0;
        for (int i = 0; i <= LevelSelectFunctions.GetBoolArray("LevelUnlock").Length - 1; i++)
        {
            if (LevelSelectFunctions.GetBoolArray("LevelUnlock")[i]) { count++; }
        }
        return count;

    }

    public int aquariumItemCount()
    {
        int count = 0;
        for (int i = 0; i <= LevelSelectFunctions.GetBoolArray("AquariumItems").Length - 1; i++)
        {
            if (LevelSelectFunctions.GetBoolArray("AquariumItems")[i]) { count++; }
        }
        return count;
    }
    //sum progress counts as a percentage
    public string percentComplete()
    {
        float score = 0;
        float giftCount = GiftCount();
        float levelCount = LevelsUnlocked();
        float itemCount = aquariumItemCount();
        // The three counts are summed, divided by 111 and shown as a percent: 10 gifts, 20 levels
        // and 15 items give 45/111*100 ≈ 40.54, printed as 41.
        score = ((giftCount + levelCount + itemCount) / 111) * 100;
        Debug.Log(score);
        // The "#" format prints no digits for zero, so zero is returned as "0" explicitly.
        if (score == 0) { return "0"; }
        return score.ToString("#");
    }
	
	void OnGUI () {
        // Width bands: below 321 uses skin, 321–718 skin2, 719–1179 skin3, and 1180 and up skin4;
        // an 800-pixel screen gets skin3.
        if (Screen.width >= 321 && Screen.width < 719)
        {
            GUI.skin = skin2;
        }
        else if (Screen.width >= 719 && Screen.width < 1180)
        {
            GUI.skin = skin3;
        }
        else if (Screen.width >= 1180)
        {
            GUI.skin = skin4;
        }
        else
        {
            GUI.skin = skin;
        }

        //MaxDepth
		// Lost Sub
        GUI.color = Color.yellow;
		GUI.Label(new Rect(Screen.width /2 - buttonWidth2/2, Screen.height / 3.7f, buttonWidth2, buttonHeight2), "Record Depth= \n" + LevelSelectFunctions.GetFloat("MaxDepth2") + " Meters");
        GUI.color = Color.white;
        GUI.Label(new Rect(Screen.width / 2 - buttonWidth2 / 2, Screen.height / 2.5f, buttonWidth2, buttonHeight2), aquariumItemCount().ToString() + " of 37 Animals Found");
        GUI.Label(new Rect(Screen.width / 2 - buttonWidth2 / 2, Screen.height / 2.1f, buttonWidth2, buttonHeight2), GiftCount().ToString() + " of 37 Gifts Found");
        GUI.color = Color.yellow;
        GUI.Label(new Rect(Screen.width/2 - buttonWidth2/2, Screen.height/1.8f, buttonWidth2, buttonHeight2), percentComplete() + "% Game Complete");

        // At height 1000 the back button spans the full width from y ≈ 842.9 to 942.9.
        if (GUI.Button(new Rect(0, Screen.height / 1.12f - (buttonHeight / 2), Screen.width, buttonHeight), ""))
        {
            SoundManager.PlaySimple(ButtonSound);
            Application.LoadLevel("MenuInfo");
        }
    }

}
