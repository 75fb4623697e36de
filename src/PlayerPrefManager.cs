/*
 * Creates one PlayerPrefManager component on demand and fills PlayerPrefs with default per-level
 * save data the first time it is needed. initializePlayerPrefs checks each key through
 * LevelSelectFunctions and writes a default only when that key is absent, so data already saved is
 * left alone. Each write is followed by PlayerPrefs.Save. The per-level arrays all have 37
 * entries, indexed the same way across keys.
 */
using UnityEngine;

public class PlayerPrefManager : MonoBehaviour 
{
    public bool test;

    /// <summary>
    /// Cached instance shared by every caller of Instance; it stays null until Instance is first
    /// read.
    /// </summary>
    private static PlayerPrefManager _playerPrefsManager;
    private static GameObject playerPrefsManagerObject;

    /// <summary>
    /// Returns the cached component. On first access it builds a GameObject named
    /// PlayerPrefsManager, adds this component to it and keeps both in the static fields, so later
    /// reads return the same object.
    /// </summary>
    public static PlayerPrefManager Instance
    {
        get
        {
            if(_playerPrefsManager != null)
            {
                return _playerPrefsManager;
            }

            if(_playerPrefsManager == null)
            {
                playerPrefsManagerObject = new GameObject("PlayerPrefsManager");
                _playerPrefsManager = playerPrefsManagerObject.AddComponent<PlayerPrefManager>();
            }
            return _playerPrefsManager;
        }
        
    }

    // Use this for initialization
    void Start () 
    {
	
	}
	
	// Update is called once per frame
	void Update () 
    {
	
	}

    /// <summary>
    /// Can be called more than once without resetting progress, because every block first checks
    /// HasKey and writes only a missing key.
    /// </summary>
    public void initializePlayerPrefs()
    {
        //Star Count Requirements for each level
        if (!LevelSelectFunctions.HasKey("StarCountRequirements"))
        {
            // The literal holds exactly 37 values, matching the length of the other per-level
            // arrays, so index i lines up across all keys.
            int[] requirements = new int[]
            {1,8,25,30,50,23,2,26,3,34,10,20,8,30,55,10,10,6,48,70,24,20,10,21,75,9,5,3,3,50,15,20,6,7,99,1,1};
            LevelSelectFunctions.SetIntArray("StarCountRequirements", requirements);            
            PlayerPrefs.Save(); 
        }

        // A fresh save starts with zero stars at every one of the 37 indices.
        if (!LevelSelectFunctions.HasKey("StarCount"))
        {
            int[] starCounts = new int[37];
            for (int i = 0; i < 37; i++)
            {
                starCounts[i] = 0;
            }
            LevelSelectFunctions.SetIntArray("StarCount", starCounts);
            PlayerPrefs.Save(); 
        }

        if (!LevelSelectFunctions.HasKey("GiftNew"))
        {
            bool[] giftNew = new bool[37];
            for (int i = 0; i < 37; i++)
            {
                giftNew[i] = false;
            }
            LevelSelectFunctions.SetBoolArray("GiftNew", giftNew);
            PlayerPrefs.Save();
        }

        if (!LevelSelectFunctions.HasKey("GiftText"))
        {
            bool[] giftText = new bool[37];
            for (int i = 0; i < 37; i++)
            {
                giftText[i] = false;
            }
            LevelSelectFunctions.SetBoolArray("GiftText", giftText);
            PlayerPrefs.Save();
        }

        if (!LevelSelectFunctions.HasKey("AquariumItems"))
        {
            bool[] aquariumItems = new bool[37];
            for (int i = 0; i < 37; i++)
            {
                aquariumItems[i] = false;
            }
            LevelSelectFunctions.SetBoolArray("AquariumItems", aquariumItems);
            PlayerPrefs.Save();
        }

        if (!LevelSelectFunctions.HasKey("AquariumNew"))
        {
            bool[] aquariumNew = new bool[37];
            for (int i = 0; i < 37; i++)
            {
                aquariumNew[i] = false;
            }
            LevelSelectFunctions.SetBoolArray("AquariumNew", aquariumNew);
            PlayerPrefs.Save();
        }

        // Every entry starts locked except index 0, which is set to true after the loop, so a new
        // save begins with exactly one unlocked entry.
        if (!LevelSelectFunctions.HasKey("LevelUnlock"))
        {
            bool[] boolArray = new bool[37];
            for (int i = 0; i < 37; i++)
            {
                boolArray[i] = false;
            }
            boolArray[0] = true;
            LevelSelectFunctions.SetBoolArray("LevelUnlock", boolArray);
            PlayerPrefs.Save();
        }
        
        if (!LevelSelectFunctions.HasKey("HighScore"))
        {
            int[] highScores = new int[37];
            for (int i = 0; i < 37; i++)
            {
                highScores[i] = 0;
            }
            LevelSelectFunctions.SetIntArray("HighScore", highScores);
            PlayerPrefs.Save();
        }

        if (!LevelSelectFunctions.HasKey("HighScore2"))
        {
            int[] highScores2 = new int[37];
            for (int i = 0; i < 37; i++)
            {
                highScores2[i] = 0;
            }
            LevelSelectFunctions.SetIntArray("HighScore2", highScores2);
            PlayerPrefs.Save();
        }

        // Depths are stored as floats, so this key uses SetFloatArray rather than the int or bool
        // variants.
        if (!LevelSelectFunctions.HasKey("MaxDepth"))
        {
            float[] maxDepths = new float[37];
            for (int i = 0; i < 37; i++)
            {
                maxDepths[i] = 0.00f;
            }
            LevelSelectFunctions.SetFloatArray("MaxDepth", maxDepths);
            PlayerPrefs.Save();
        }

        //other playerpref
        if (!LevelSelectFunctions.HasKey("MaxDepth2"))
        {
            // Unlike the keys above, MaxDepth2 is a single float, not a 37-entry array.
            LevelSelectFunctions.SetFloat("MaxDepth2", 0.00f);
            PlayerPrefs.Save();
        }
    }
}
