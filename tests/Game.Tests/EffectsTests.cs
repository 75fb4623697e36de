/*
 * Adds effect and helper scripts to an object in the MenuExtras scene and steps simulated time to
 * check their results. Those results are material offsets, slideshow and full-screen textures,
 * splash-logo placement, one-shot sounds, screenshot folders and GUI texts.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class EffectsTests
{
    /// <summary>
    /// Starts MenuExtras, adds an object named Thing with the space-separated component names and
    /// returns its T.
    /// </summary>
    static T Add<T>(string components) where T : Component
    {
        MenuTests.Start("MenuExtras");
        Driver.Do("add Thing " + components);
        return GameObject.Find("Thing").GetComponent<T>();
    }

    [Theory]
    [InlineData(1, 1)]
    [InlineData(-1, -1)]
    public void SpriteAnimatorStepsThroughTheSheetFacingTheAxisAndStandsStill(float axis, int dir)
    {
        Material material = Add<Renderer>("Renderer SpriteAnimator").material;
        Driver.Do("axis Horizontal " + axis);
        Driver.Do("wait 1.25");
        // Ten frames a second over a 24-frame sheet, counted from the whole Time.time: the offset
        // steps by dir/24 a frame, and axis -1 gives a negative scale.
        int index = (int)(Time.time * dir * 10) % 24;
        Assert.Equal(index * (dir / 24f), material.mainTextureOffset.x, 4);
        Assert.Equal(dir / 24f, material.mainTextureScale.x, 4);
        Driver.Do("axis Horizontal 0");
        Driver.Do("wait 0.5");
        // With the axis at 0 the sheet rests on frame 2 in the last facing.
        Assert.Equal(2 * (dir / 24f), material.mainTextureOffset.x, 4);
    }

    [Theory]
    [InlineData("UVScroll", 0, -0.5f)]
    [InlineData("UVScrollTEST", 0, -0.5f)]
    [InlineData("UVScrollHorizontal", -0.5f, 0)]
    public void UVScrollMovesTheTextureAtItsSpeed(string script, float x, float y)
    {
        Material material = Add<Renderer>("Renderer " + script).material;
        Driver.Do("set Thing " + script + ".scrollSpeed 0.5");
        Driver.Do("wait 1");
        // A speed of 0.5 for one second moves the offset by -0.5, on y for the vertical scrollers
        // and on x for the horizontal one.
        Assert.Equal(x, material.mainTextureOffset.x, 3);
        Assert.Equal(y, material.mainTextureOffset.y, 3);
    }

    [Fact]
    public void SlideshowShowsEachSlideFullScreenInTurnAndStartsAgain()
    {
        Slideshow show = Add<Slideshow>("Slideshow");
        show.slides = new[] { new Texture2D(1, 1) { name = "a" }, new Texture2D(1, 1) { name = "b" }, new Texture2D(1, 1) { name = "c" } };
        show.changeTime = 2;
        // Only the last character, the one-letter slide name, is kept; with changeTime 2 the slide
        // changes at each even second and wraps from c to a.
        string[] seen = Enumerable.Range(0, 8).Select(i => Driver.Do("wait 1") + show.guiTexture.texture.name).Select(s => s.Last().ToString()).ToArray();
        Assert.Equal(new[] { "a", "b", "b", "c", "c", "a", "a", "b" }, seen);
        Assert.Equal(new Rect(0, 0, 1080, 1920), show.guiTexture.pixelInset);
    }

    [Fact]
    public void FullScreenTextureFillsTheScreenOrAsksForATexture()
    {
        FullScreenTexture full = Add<FullScreenTexture>("FullScreenTexture");
        Driver.Do("wait 0.02");
        Assert.Equal(new Rect(0, 0, 1080, 1920), MenuTests.Drawn("texture").Single(e => e.text == "aTexture").rect);
        full.aTexture = null;
        Assert.Contains("error: Assign a Texture in the inspector.", Driver.Do("wait 0.02"));
    }

    /// <summary>
    /// A 128-wide logo centred on the 1080 by 1920 screen starts at (1080 - 128) / 2 = 476 and
    /// (1920 - 128) / 2 = 896; stretched, it starts at 0 with the full width.
    /// </summary>
    [Theory]
    [InlineData("SplashScreenBGonly", "Centered", 476, 896, 128)]
    [InlineData("SplashScreenTest", "Centered", 476, 896, 128)]
    [InlineData("SplashScreenBGonly", "Stretched", 0, 0, 1080)]
    [InlineData("SplashScreenTest", "Stretched", 0, 0, 1080)]
    public void SplashScreenDrawsTheLogoCentredOrStretched(string script, string positioning, float x, float y, float width)
    {
        Add<Transform>(script);
        Driver.Do("set Thing " + script + ".logoPositioning " + positioning);
        Driver.Do("wait 0.02");
        Rect rect = MenuTests.Drawn("texture").Single(e => e.text == "splashLogo").rect;
        Assert.Equal((x, y, width), (rect.x, rect.y, rect.width));
    }

    [Fact]
    public void SoundManagerPlaysAtTheCameraOrAtAPlaceAndRemovesItsObjectAfterTheClip()
    {
        MenuTests.Start("MenuExtras");
        Camera.main.transform.position = new Vector3(1, 2, 3);
        AudioClip clip = new AudioClip { name = "splash", length = 2 };
        AudioSource simple = SoundManager.PlaySimple(clip);
        AudioSource placed = SoundManager.PlayAudioClip(clip, new Vector3(5, 0, 0), 0.25f);
        // PlaySimple plays at the camera, whose y is 2, at volume 1; PlayAudioClip uses the given
        // point and volume.
        Assert.Equal((2f, 1f, 0.25f, 5f), (simple.transform.position.y, simple.volume, placed.volume, placed.transform.position.x));
        Assert.Equal(2, Engine.Events.Count(e => e == "sound: splash"));
        Driver.Do("wait 1.9");
        Assert.True(simple && placed);
        // Both sound objects are alive at 1.9 seconds and destroyed by 2.1, around the clip's
        // length of 2.
        Driver.Do("wait 0.2");
        Assert.False(simple || placed);
    }

    [Fact]
    public void ScreenShotTakesTheFirstFreeFolderAndWritesAnImageAFrame()
    {
        string dir = Path.Combine(Path.GetTempPath(), System.Guid.NewGuid().ToString());
        Directory.CreateDirectory(Path.Combine(dir, "Shots"));
        Directory.CreateDirectory(Path.Combine(dir, "Shots1"));
        // Shots and Shots1 already exist, so the images must go to Shots2.
        Add<ScreenShot>("ScreenShot");
        Driver.Do("set Thing ScreenShot.folder " + Path.Combine(dir, "Shots"));
        string output = Driver.Do("wait 0.1");
        Assert.Equal(25, Time.captureFramerate);
        string[] files = Directory.GetFiles(Path.Combine(dir, "Shots2")).Select(Path.GetFileName).ToArray();
        Assert.Equal(6, files.Length);
        // At capture rate 25, 0.1 seconds yields six images, one named by the current frame count
        // in four digits.
        Assert.Contains(string.Format("{0:D4} shot.png", Time.frameCount), files);
        Assert.Contains("file: " + Path.Combine(dir, "Shots2"), output);
        Directory.Delete(dir, true);
    }

    [Fact]
    public void TextStringGuiAndGetTimeStringSetTheirTexts()
    {
        Add<TextStringGUI>("GUIText TextStringGUI GetTimeString");
        Driver.Do("wait 1");
        Assert.Equal("Wolf Eel \nDepth Up to 226m \n May Bite!", GameObject.Find("Thing").GetComponent<GUIText>().text);
        // GetTimeString keeps time in a non-public field, read by reflection; after one second it
        // holds 1 - 1/60.
        object time = typeof(GetTimeString).GetField("time", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(GameObject.Find("Thing").GetComponent<GetTimeString>());
        Assert.Equal(1f - 1f / 60, (float)time, 3);
        Assert.DoesNotContain(Engine.Events, e => e.StartsWith("error"));
    }
}
