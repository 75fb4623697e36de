/*
 * Shows a full-screen gallery of collectable textures one at a time. The current index is moved by
 * the arrow keys or by two on-screen buttons and wraps at both ends. OnGUI reads the
 * "AquariumItems" and "AquariumNew" bool arrays through LevelSelectFunctions on every GUI pass. It
 * draws an item's texture only when that item's owned flag is set, and adds a "New Item" label
 * while its new flag is also set. The Collection button clears every new flag, saves the array and
 * loads the menuCollection scene, while pressing Return in Update writes 1 to PlayerPrefs keys
 * Collectable1 through Collectable20.
 */
using UnityEngine;

public class Aquarium : MonoBehaviour
{
    public GUISkin skin;
    /// <summary>
    /// These sizes are read from Screen once, when the component is created, and do not follow
    /// later resolution changes. The int ones use integer division, so at 1080 pixels high
    /// buttonHeight is 108 and each square button is 120.
    /// </summary>
    private float buttonWidth = Screen.width / 1.5f;
    private int buttonHeight = Screen.height / 10;
    private int buttonWidth2 = Screen.height / 9;
    private int buttonHeight2 = Screen.height / 9;
    public Texture aBackgroundTexture;
    public Texture2D[] collectableTextureList;
    private int collectableIndex = 0;

    void Start()
    {

    }

    void Update()
    {
        if (Input.GetKeyDown(KeyCode.RightArrow))
        {
            // This steps forward and wraps: with 20 textures, index 19 goes back to 0.
            if (collectableIndex < collectableTextureList.Length - 1)
            {
                collectableIndex++;
            }
            else
            {
                collectableIndex = 0;
            }
        }

        if (Input.GetKeyDown(KeyCode.LeftArrow))
        {
            if (collectableIndex > 0)
            {
                collectableIndex--;
            }
            else
            {
                collectableIndex = collectableTextureList.Length - 1;
            }
        }

        if (Input.GetKeyDown(KeyCode.Return))
        {
            for (int x = 1; x <= 20; x++)
            {
                PlayerPrefs.SetInt("Collectable" + x, 1);
            }
        }
    }

    private bool drawNew = false;

    void OnGUI()
    {
        GUI.skin = skin;

        if (!aBackgroundTexture)
        {
            Debug.LogError("Assign a Texture in the inspector.");
            return;
        }

        GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), aBackgroundTexture, ScaleMode.StretchToFill, true, 1.0f);

        if (GUI.Button(new Rect(Screen.width / 1.1f - buttonWidth2 / 2, Screen.height / 1.085f - buttonHeight2 / 2, buttonWidth2, buttonHeight2), string.Empty))
        {
            if (collectableIndex < collectableTextureList.Length - 1)
            {
                collectableIndex++;
            }
            else
            {
                collectableIndex = 0;
            }
        }

        if (GUI.Button(new Rect((Screen.width / 10) - buttonWidth2 / 2, Screen.height / 1.085f - buttonHeight2 / 2, buttonWidth2, buttonHeight2), string.Empty))
        {
            if (collectableIndex > 0)
            {
                collectableIndex--;
            }
            else
            {
                collectableIndex = collectableTextureList.Length - 1;
            }
        }

        GUI.Box(new Rect(0, 0, Screen.width, Screen.height), "Collectable #" + (collectableIndex + 1));


        // Both arrays are indexed by collectableIndex, so each must hold at least as many entries
        // as collectableTextureList.
        bool[] drawFishList = LevelSelectFunctions.GetBoolArray("AquariumItems");
        bool[] drawNewList = LevelSelectFunctions.GetBoolArray("AquariumNew");

        if (drawFishList[collectableIndex])
        {
            Texture2D texture = collectableTextureList[collectableIndex];

            if (!texture)
            {
                Debug.LogError("Assign a Texture in the inspector.");
                // Returning here also skips drawing the Collection button for this GUI pass.
                return;
            }

            GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), texture, ScaleMode.StretchToFill, true, 1.0f);

            if (drawNewList[collectableIndex])
            {
                GUI.Label(new Rect(Screen.width / 2, Screen.height / 2, 128, 128), "New Item");
            }

        }

        if (GUI.Button(new Rect(Screen.width / 2 - buttonWidth / 2, Screen.height / 1.05f - buttonHeight / 2, buttonWidth, buttonHeight), "Collection"))
        {
            for (int x = 0; x < drawNewList.Length; x++)
            {
                if (drawNewList[x])
                {
                    drawNewList[x] = false;
                }
            }
            LevelSelectFunctions.SetBoolArray("AquariumNew", drawNewList);

            Application.LoadLevel("menuCollection");
        }
    }
}
