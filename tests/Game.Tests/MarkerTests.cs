/*
 * Checks that menu marker scripts show or hide their GUIText or GUITexture according to saved
 * progress arrays. Each test opens MenuCollection through MenuTests.Start and usually seeds
 * defaults with initializePlayerPrefs. It then writes one array entry through Set, builds a marker
 * with Shown and reads the marker's enabled flag. Set has to run after the arrays exist, because
 * it reads them and writes them back whole.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MarkerTests
{
    /// <summary>
    /// Adds an object that carries both the visual and the script, points the script's level field
    /// at level, and waits one short step so the script can apply its state before enabled is read.
    /// Only the exact string "GUIText" reads a GUIText; any other visual reads a GUITexture.
    /// </summary>
    static bool Shown(string name, string script, string visual, string field = "levelNumber", int level = 1)
    {
        Driver.Do("add " + name + " " + visual + " " + script);
        Driver.Do("set " + name + " " + script + "." + field + " " + level);
        Driver.Do("wait 0.02");
        GameObject marker = GameObject.Find(name);
        return visual == "GUIText" ? marker.GetComponent<GUIText>().enabled : marker.GetComponent<GUITexture>().enabled;
    }

    /// <summary>
    /// For StarCount, the matching StarCountRequirements entry is copied in, so the level's stars
    /// exactly reach its requirement. Every other key is treated as a bool array, and its entry is
    /// simply set to true.
    /// </summary>
    static void Set(string key, int index)
    {
        if (key == "StarCount")
        {
            int[] stars = LevelSelectFunctions.GetIntArray(key);
            stars[index] = LevelSelectFunctions.GetIntArray("StarCountRequirements")[index];
            LevelSelectFunctions.SetIntArray(key, stars);
            return;
        }
        bool[] flags = LevelSelectFunctions.GetBoolArray(key);
        flags[index] = true;
        LevelSelectFunctions.SetBoolArray(key, flags);
    }

    /// <summary>
    /// Each row pairs a level with the array index its marker reads. For AquariumItem on level 3,
    /// setting AquariumItems[2] shows the marker and setting [3] leaves it hidden. For GiftItem on
    /// level 2, StarCount[1] shows it and StarCount[0] does not.
    /// </summary>
    [Theory]
    [InlineData("AquariumItem", "GUITexture", "levelNumber1", 3, "AquariumItems", 2, true)]
    [InlineData("AquariumItem", "GUITexture", "levelNumber1", 3, "AquariumItems", 3, false)]
    [InlineData("AquariumItemData", "GUIText", "levelNumber", 3, "AquariumItems", 2, true)]
    [InlineData("AquariumItemNewMenus", "GUITexture", "levelNumber", 1, "AquariumNew", 30, true)]
    [InlineData("AquariumItemNewMenus", "GUITexture", "levelNumber", 1, "GiftNew", 30, false)]
    [InlineData("AquariumItemNone", "GUITexture", "levelNumber5", 5, "AquariumItems", 4, false)]
    [InlineData("AquariumItemNone", "GUITexture", "levelNumber5", 5, "AquariumItems", 5, true)]
    [InlineData("GiftItem", "GUITexture", "levelNumber", 2, "StarCount", 1, true)]
    [InlineData("GiftItem", "GUITexture", "levelNumber", 2, "StarCount", 0, false)]
    [InlineData("GiftItemData", "GUIText", "levelNumber", 2, "StarCount", 1, true)]
    [InlineData("GiftItemNewTextMenus", "GUITexture", "levelNumber", 1, "GiftText", 9, true)]
    [InlineData("GiftItemNewTextMenus", "GUITexture", "levelNumber", 1, "GiftNew", 9, false)]
    [InlineData("ReefcompleteMenuIcon", "GUITexture", "levelNumber", 2, "LevelUnlock", 2, true)]
    [InlineData("ReefcompleteMenuIcon", "GUITexture", "levelNumber", 2, "LevelUnlock", 1, false)]
    [InlineData("StarCounterMenuIcon", "GUITexture", "levelNumber", 2, "LevelUnlock", 1, true)]
    [InlineData("StarCounterMenuIcon", "GUITexture", "levelNumber", 2, "LevelUnlock", 2, false)]
    [InlineData("StarCounterMenuIconText", "GUIText", "levelNumber", 2, "LevelUnlock", 1, true)]
    [InlineData("TreasureFound", "GUITexture", "levelNumber", 3, "LevelUnlock", 2, true)]
    [InlineData("TreasureFound", "GUITexture", "levelNumber", 3, "LevelUnlock", 3, false)]
    public void MarkerShowsFromSavedData(string script, string visual, string field, int level, string key, int index, bool shown)
    {
        MenuTests.Start("MenuCollection");
        PlayerPrefManager.Instance.initializePlayerPrefs();
        Set(key, index);
        Assert.Equal(shown, Shown("Marker", script, visual, field, level));
    }

    [Fact]
    public void MarkersThatCheckTheirKeyCreateTheSaveDataOnAFirstRun()
    {
        // initializePlayerPrefs is not called here, so the markers start from a fresh prefs file
        // and must cope with absent keys. The last assertion checks that no event starting with
        // "error" was logged.
        MenuTests.Start("MenuCollection");
        Assert.False(Shown("Reef", "ReefcompleteMenuIcon", "GUITexture"));
        Assert.True(Shown("Star", "StarCounterMenuIcon", "GUITexture"));
        Assert.True(Shown("StarText", "StarCounterMenuIconText", "GUIText"));
        Assert.True(Shown("None", "AquariumItemNone", "GUITexture", "levelNumber1"));
        Assert.DoesNotContain(Engine.Events, e => e.StartsWith("error"));
    }

    [Theory]
    [InlineData("AquariumItemNewTextTest", "AquariumNew", "AquariumNew")]
    [InlineData("GiftItemNewTextShop", "GiftNew", "GiftText")]
    public void NewItemMarkerShowsOnceThenClearsItsFlag(string script, string key, string cleared)
    {
        MenuTests.Start("MenuCollection");
        PlayerPrefManager.Instance.initializePlayerPrefs();
        // Both arrays get index 3 set; for AquariumNew, key and cleared are the same array. A
        // level-4 marker shows once and clears cleared[3], and a second marker built afterwards
        // stays hidden.
        Set(key, 3);
        Set(cleared, 3);
        Assert.True(Shown("First", script, "GUITexture", "levelNumber", 4));
        Assert.False(LevelSelectFunctions.GetBoolArray(cleared)[3]);
        Assert.False(Shown("Second", script, "GUITexture", "levelNumber", 4));
    }
}
