/*
 * Walks the save data through a first run, a second run and a reload from disk.
 * initializePlayerPrefs is first called on a missing file to write defaults. It is called again to
 * show that it keeps values that were changed in between. Then PlayerPrefs.Save, Engine.Reset and
 * reassigning PrefsFile check that every value comes back from the file.
 */
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class SaveDataTests
{
    [Fact]
    public void FirstRunWritesDefaultsThatLaterRunsKeepAndThatSurviveTheFile()
    {
        // GetTempFileName creates the file; deleting it leaves a unique path with nothing saved.
        string file = Path.GetTempFileName();
        File.Delete(file);
        Engine.Reset();
        Engine.PrefsFile = file;

        PlayerPrefManager.Instance.initializePlayerPrefs();

        foreach (string key in new[] { "GiftNew", "GiftText", "AquariumItems", "AquariumNew", "LevelUnlock" })
        {
            Assert.Equal(37, LevelSelectFunctions.GetBoolArray(key).Length);
        }
        foreach (string key in new[] { "StarCount", "HighScore", "HighScore2" })
        {
            Assert.Equal(new int[37], LevelSelectFunctions.GetIntArray(key));
        }
        Assert.Equal(new float[37], LevelSelectFunctions.GetFloatArray("MaxDepth"));
        Assert.Equal(0f, LevelSelectFunctions.GetFloat("MaxDepth2"));
        bool[] unlocked = LevelSelectFunctions.GetBoolArray("LevelUnlock");
        // The defaults unlock only index 0. The requirement table is checked only at its first
        // five entries and its last three.
        Assert.Equal(new[] { true, false }, unlocked[..2]);
        Assert.Single(unlocked, true);
        int[] requirements = LevelSelectFunctions.GetIntArray("StarCountRequirements");
        Assert.Equal(new[] { 1, 8, 25, 30, 50 }, requirements[..5]);
        Assert.Equal(new[] { 99, 1, 1 }, requirements[34..]);

        unlocked[3] = true;
        LevelSelectFunctions.SetBoolArray("LevelUnlock", unlocked);
        LevelSelectFunctions.SetFloatArray("MaxDepth", new[] { 12.5f, 3.1f });
        LevelSelectFunctions.SetFloat("MaxDepth2", 12.5f);
        PlayerPrefManager.Instance.initializePlayerPrefs();
        Assert.True(LevelSelectFunctions.GetBoolArray("LevelUnlock")[3]);

        PlayerPrefs.Save();
        Engine.Reset();
        // After Reset and before PrefsFile is set again, keys read as absent and arrays read as
        // empty.
        Assert.False(LevelSelectFunctions.HasKey("LevelUnlock"));
        Assert.Empty(LevelSelectFunctions.GetBoolArray("LevelUnlock"));
        Engine.PrefsFile = file;
        Assert.Equal(unlocked, LevelSelectFunctions.GetBoolArray("LevelUnlock"));
        Assert.Equal(new[] { 12.5f, 3.1f }, LevelSelectFunctions.GetFloatArray("MaxDepth"));
        Assert.Equal(12.5f, LevelSelectFunctions.GetFloat("MaxDepth2"));
        Assert.Equal(requirements, LevelSelectFunctions.GetIntArray("StarCountRequirements"));
        File.Delete(file);
    }
}
