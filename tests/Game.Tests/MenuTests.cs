using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests
{
    static string Start(string scene)
    {
        return Driver.Start(scene, System.IO.Path.Combine(System.IO.Path.GetTempPath(), System.Guid.NewGuid() + ".txt"));
    }

    static string[] Buttons()
    {
        return Engine.Gui.Where(e => e.kind == "button").Select(e => e.text).ToArray();
    }

    [Fact]
    public void MainMenuStartButtonLoadsLevelSelect0()
    {
        Start("MainMenu");
        string output = Driver.Do("click 1");
        Assert.Contains("sound: ButtonSound\nscene: LevelSelect0 (#1)", output);
        Assert.Equal("LevelSelect0", Application.loadedLevelName);
    }
}
