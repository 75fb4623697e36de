/*
 * Drives menu scenes through Driver commands and checks where buttons, keys and GUI drawing lead.
 * Start opens a scene with a save file path built from a new GUID in the temp folder, so no test
 * sees save data written by an earlier one. Tests then check the text Driver.Do returns, the scene
 * named by Application.loadedLevelName, and the GUI entries in Engine.Gui, which Drawn filters by
 * kind. After saved arrays are changed through LevelSelectFunctions, the tests reload the scene or
 * wait a short step before reading what is drawn.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests
{
    internal static string Start(string scene)
    {
        // The GUID makes each path unique, so the save file starts out absent.
        return Driver.Start(scene, System.IO.Path.Combine(System.IO.Path.GetTempPath(), System.Guid.NewGuid() + ".txt"));
    }

    /// <summary>
    /// ToArray takes a snapshot of the matching entries at call time, so later drawing does not
    /// change an array already returned.
    /// </summary>
    internal static GuiEntry[] Drawn(string kind)
    {
        return Engine.Gui.Where(e => e.kind == kind).ToArray();
    }

    [Fact]
    public void MainMenuStartButtonLoadsLevelSelect0()
    {
        Start("MainMenu");
        string output = Driver.Do("click 1");
        Assert.Contains("sound: ButtonSound\nscene: LevelSelect0 (#1)", output);
        Assert.Equal("LevelSelect0", Application.loadedLevelName);
    }

    [Theory]
    [InlineData("MainMenu", 2, "MenuInfo", true)]
    [InlineData("MainMenu", 3, "MenuInstructions", true)]
    [InlineData("MainMenu", 4, "MenuCollection", true)]
    [InlineData("LevelSelect0", 2, "LevelSelect6", false)]
    [InlineData("LevelSelect0", 3, "LevelSelect1", false)]
    [InlineData("LevelSelect5", 1, "LevelSelect4", false)]
    [InlineData("LevelSelect5", 3, "MainMenu", true)]
    [InlineData("LevelSelect1a", 3, "MainMenu", false)]
    [InlineData("LevelSelect", 1, "PrototypeLevel01", false)]
    [InlineData("LevelSelect", 4, "LevelSelect1", false)]
    [InlineData("MenuInfo", 1, "Level00Glossary", true)]
    [InlineData("MenuInfo", 2, "Level00Credits", true)]
    [InlineData("MenuInfo", 3, "MenuStats", true)]
    [InlineData("MenuInfo", 4, "MainMenu", true)]
    [InlineData("MenuInstructions", 1, "MainMenu", true)]
    [InlineData("MenuExtras", 3, "Aquarium", false)]
    [InlineData("MenuStats", 1, "MenuInfo", true)]
    [InlineData("MenuCollection", 2, "AquariumTank0", true)]
    [InlineData("MenuCollection", 4, "GiftShop", true)]
    [InlineData("MenuCollection", 5, "MainMenu", true)]
    [InlineData("AquariumTank0", 1, "AquariumTank0info", true)]
    [InlineData("AquariumTank0", 2, "AquariumTank7", true)]
    [InlineData("AquariumTank0info", 1, "AquariumTank0", true)]
    [InlineData("AquariumTank1", 4, "MenuCollection", true)]
    [InlineData("AquariumTank1info", 1, "AquariumTank1", true)]
    [InlineData("AquariumTank2", 3, "AquariumTank3", true)]
    [InlineData("GiftShop4", 1, "GiftShop4info", true)]
    [InlineData("GiftShop4", 2, "GiftShop3", true)]
    [InlineData("GiftShop4", 3, "GiftShop", true)]
    [InlineData("GiftShop4info", 1, "GiftShop4", true)]
    [InlineData("GiftShopinfo", 1, "GiftShop", true)]
    public void MenuButtonsLeadWhereTheySay(string scene, int button, string next, bool sound)
    {
        Start(scene);
        string output = Driver.Do("click " + button);
        Assert.Equal(next, Application.loadedLevelName);
        // sound says whether the click's output should contain any "sound: " line at all. For
        // example, LevelSelect0 button 2 reaches LevelSelect6 without one.
        Assert.Equal(sound, output.Contains("sound: "));
    }

    [Fact]
    public void MainMenuFacebookButtonOpensThePage()
    {
        Start("MainMenu");
        // Only the start of the URL is checked, not the full address.
        Assert.Contains("url: https://www.facebook.com/", Driver.Do("click 5"));
    }

    [Fact]
    public void LevelSelectShowsUnlockedLevelsAsButtonsAndLockedOnesAsPadlocks()
    {
        Start("LevelSelect1");
        // With fresh save data, five padlock textures are drawn. After LevelUnlock[5] and [7] are
        // set and the scene is reloaded, only three textures are drawn, and button 2 starts
        // Level00Tutorial8RayOn.
        Assert.Equal(5, Drawn("texture").Count(e => e.text == "lockIcon"));
        bool[] unlocked = LevelSelectFunctions.GetBoolArray("LevelUnlock");
        unlocked[5] = unlocked[7] = true;
        LevelSelectFunctions.SetBoolArray("LevelUnlock", unlocked);
        Driver.Do("load LevelSelect1");
        Assert.Equal(3, Drawn("texture").Length);
        Assert.Contains("sound: ButtonSound", Driver.Do("click 2"));
        Assert.Equal("Level00Tutorial8RayOn", Application.loadedLevelName);
    }

    [Fact]
    public void ExtraLevelsAndExtrasMenusShowTheirTitles()
    {
        Start("LevelSelect");
        Assert.Equal("Extra Levels", Drawn("box").Single().text);
        Driver.Do("load MenuExtras");
        Assert.Equal("Extras", Drawn("label").Single().text);
        Assert.Equal(new[] { "Glossary", "Credits", "Collection", "Main Menu" }, Drawn("button").Select(e => e.text));
    }

    [Fact]
    public void MenuStatsCountsProgress()
    {
        Start("MenuStats");
        // The completion label already reads 0% before any defaults are written.
        Assert.Equal("0% Game Complete", Drawn("label")[3].text);
        PlayerPrefManager.Instance.initializePlayerPrefs();
        LevelSelectFunctions.SetIntArray("StarCount", new[] { 1, 8, 0 });
        LevelSelectFunctions.SetIntArray("StarCountRequirements", new[] { 1, 8, 25 });
        LevelSelectFunctions.SetBoolArray("AquariumItems", new[] { true, false, true, true });
        LevelSelectFunctions.SetFloat("MaxDepth2", 42.5f);
        Driver.Do("wait 0.02");
        string[] labels = Drawn("label").Select(e => e.text).ToArray();
        // Three true entries in AquariumItems give 3 animals. StarCount {1, 8, 0} equals its
        // requirements {1, 8, 25} in two places, which gives 2 gifts. MaxDepth2 supplies the
        // record depth of 42.5.
        Assert.Equal(new[] { "Record Depth= \n42.5 Meters", "3 of 37 Animals Found", "2 of 37 Gifts Found", "5% Game Complete" }, labels);
        Assert.Equal(Color.yellow, Drawn("label")[0].color);
        Assert.Equal(Color.white, Drawn("label")[1].color);
    }

    [Fact]
    public void AquariumStepsThroughItemsWrappingAtBothEnds()
    {
        Start("LevelSelect0");
        Driver.Do("load Aquarium");
        Assert.Equal("Collectable #1", Drawn("box").Single().text);
        Driver.Do("key LeftArrow");
        // Items #1 and #37 are the two ends: Left from #1 wraps to #37, and Right from #37 wraps
        // back to #1.
        Assert.Equal("Collectable #37", Drawn("box").Single().text);
        Driver.Do("key RightArrow");
        Assert.Equal("Collectable #1", Drawn("box").Single().text);
        Driver.Do("click 2");
        Driver.Do("click 1");
        Driver.Do("click 1");
        Assert.Equal("Collectable #2", Drawn("box").Single().text);
    }

    [Fact]
    public void AquariumShowsUnlockedItemsMarksNewOnesAndClearsTheMarksOnLeaving()
    {
        Start("LevelSelect0");
        bool[] items = new bool[37];
        // Only index 1 is set in both arrays. At item #1 a single texture is drawn; after Right, a
        // second texture, collectableTextureList1, appears along with a New Item label.
        items[1] = true;
        LevelSelectFunctions.SetBoolArray("AquariumItems", items);
        LevelSelectFunctions.SetBoolArray("AquariumNew", items);
        Driver.Do("load Aquarium");
        Assert.Single(Drawn("texture"));
        Driver.Do("key RightArrow");
        Assert.Equal("collectableTextureList1", Drawn("texture")[1].text);
        Assert.Equal("New Item", Drawn("label").Single().text);
        Driver.Do("key Return");
        // Return stores a Collectable20 key. Leaving through click 3 then has to clear every
        // AquariumNew flag.
        Assert.True(PlayerPrefs.HasKey("Collectable20"));
        Driver.Do("click 3");
        Assert.Equal("MenuCollection", Application.loadedLevelName);
        Assert.DoesNotContain(true, LevelSelectFunctions.GetBoolArray("AquariumNew"));
    }

    [Fact]
    public void AquariumWithoutBackgroundAsksForOne()
    {
        Start("LevelSelect0");
        Driver.Do("load Aquarium");
        // Removing the background at runtime is expected to log the inspector error and stop all
        // GUI drawing, so Engine.Gui ends up empty.
        string output = Driver.Do("set Aquarium Aquarium.aBackgroundTexture none") + Driver.Do("wait 0.02");
        Assert.Contains("error: Assign a Texture in the inspector.", output);
        Assert.Empty(Engine.Gui);
    }

    [Theory]
    [InlineData("MainMenu", "MainMenu")]
    [InlineData("MenuInfo", "MainMenu")]
    [InlineData("MenuInstructions", "MainMenu")]
    [InlineData("LevelSelect3", "MainMenu")]
    [InlineData("MenuCollection", "MainMenu")]
    [InlineData("Level00Glossary", "MenuInfo")]
    [InlineData("Level00Credits", "MenuInfo")]
    [InlineData("MenuStats", "MenuInfo")]
    [InlineData("AquariumTank2", "MenuCollection")]
    [InlineData("GiftShop4info", "MenuCollection")]
    public void BackButtonLoadsTheParentMenu(string scene, string parent)
    {
        Start(scene);
        // Escape has to load the parent scene without printing any error line.
        Assert.DoesNotContain("error:", Driver.Do("key Escape"));
        Assert.Equal(parent, Application.loadedLevelName);
    }

    [Fact]
    public void BackButtonPausesAndResumesTheDive()
    {
        Start("Level00Tutorial1");
        SideScroller diver = GameObject.Find("Player").GetComponent<SideScroller>();
        // The first Escape pauses the dive and sets the time scale to 0; the second restores
        // ACTIVE and a time scale of 1.
        Driver.Do("key Escape");
        Assert.Equal(SideScroller.GameStates.PAUSED, diver.gameState);
        Assert.Equal(0, Time.timeScale);
        Driver.Do("key Escape");
        Assert.Equal(SideScroller.GameStates.ACTIVE, diver.gameState);
        Assert.Equal(1, Time.timeScale);
    }
}
