/*
 * Plays dives through Driver commands against the diver's SideScroller. The tests check air,
 * gravity, movement, pickups and hazards, lives, the win and lose states, the progress saved
 * through LevelSelectFunctions, and what the HUD and menus draw. Each test opens its scene through
 * Dive, sets the diver's fields directly, then lets simulated frames pass.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class DiveTests
{
    /// <summary>
    /// Starts the scene, takes the SideScroller on the object named Player and sets airDuration to
    /// 0; a test that needs air to drain sets a duration again itself.
    /// </summary>
    static SideScroller Dive(string scene = "Level00Tutorial1")
    {
        MenuTests.Start(scene);
        SideScroller diver = GameObject.Find("Player").GetComponent<SideScroller>();
        diver.airDuration = 0;
        return diver;
    }

    /// <summary>
    /// Joins every drawn label's text with |, so a whole results screen is checked as one string.
    /// </summary>
    static string Labels()
    {
        return string.Join("|", MenuTests.Drawn("label").Select(e => e.text));
    }

    [Fact]
    public void AirRunsOutAndTheDiverSinksFallsAndSteers()
    {
        SideScroller diver = Dive();
        diver.airDuration = 0.5f;
        diver.air = 10;
        Driver.Do("wait 1");
        // With airDuration 0.5, one second takes air from 10 to 9.5, where gravity is -5 and
        // moveDirection.y is 2.
        Assert.Equal(9.5f, diver.air, 2);
        Assert.Equal(-5, diver.gravity);
        Assert.Equal(2, diver.moveDirection.y);
        diver.airDuration = 0;
        diver.air = 1.5f;
        diver.transform.position = new Vector3(0, -3.27f, 0);
        // At air 1.5 gravity becomes 6, and three seconds of sinking bring moveDirection.y to -10
        // with the low-air beep.
        string output = Driver.Do("wait 3");
        Assert.Equal(6, diver.gravity);
        Assert.Equal(-10, diver.moveDirection.y);
        Assert.Contains("sound: lowAirBeep", output);
        // Fifteen 0.02-second frames: the danger HUD must show in some and be missing in others,
        // so a HUD stuck on or stuck off fails.
        bool[] danger = Enumerable.Range(0, 15).Select(i => Driver.Do("wait 0.02").Contains("unifiedHudDanger")).ToArray();
        Assert.Contains(true, danger);
        Assert.Contains(false, danger);
        Assert.True(diver.transform.position.y < -3.27f - 20);
        // A tilt of -1 on the accelerometer's y axis steers the diver to near x 9 within half a
        // second.
        Driver.Do("tilt 0 -1 0");
        Driver.Do("wait 0.5");
        Assert.Equal(9, diver.transform.position.x, 1);
        diver.transform.position = new Vector3(0, -3.27f, 0);
        Driver.Do("wait 0.02");
        // Depth is cut, not rounded, to one decimal: y -3.27 gives 3.2, where rounding would give
        // 3.3.
        Assert.Equal(3.2f, diver.Depth);
    }

    /// <summary>
    /// Each row pairs an air level halfway between whole numbers with the gravity expected one
    /// frame later, from -5 at 9.5 up to 6 at 1.5.
    /// </summary>
    [Theory]
    [InlineData(9.5f, -5)]
    [InlineData(8.5f, -3)]
    [InlineData(7.5f, -2)]
    [InlineData(6.5f, 1)]
    [InlineData(5.5f, 2)]
    [InlineData(4.5f, 3)]
    [InlineData(3.5f, 4)]
    [InlineData(2.5f, 5)]
    [InlineData(1.5f, 6)]
    public void GravityFollowsAir(float air, float gravity)
    {
        SideScroller diver = Dive();
        diver.air = air;
        Driver.Do("wait 0.02");
        Assert.Equal(gravity, diver.gravity);
    }

    [Fact]
    public void JumpsOnlyWhenGrounded()
    {
        SideScroller diver = Dive();
        diver.air = 1.5f;
        Driver.Do("key Space");
        // Sinking and not grounded, Space changes nothing; once the driver sets isGrounded, Space
        // gives the jump speed 2.
        Assert.True(diver.moveDirection.y < 0);
        Driver.Do("set Player CharacterController.isGrounded true");
        Driver.Do("key Space");
        Assert.Equal(2, diver.moveDirection.y);
    }

    /// <summary>
    /// Bubbles add 1 or 2 air and a tank 5, crabs and rays take 1, urchins and mines empty it, and
    /// jellyfish leave it unchanged. Only the mine logs a missing Explode receiver.
    /// </summary>
    [Theory]
    [InlineData("AirBubble", 5, 6)]
    [InlineData("AirBubbleDouble", 5, 7)]
    [InlineData("AirTank", 15, 20)]
    [InlineData("Crab", 5, 4)]
    [InlineData("StingRay", 5, 4)]
    [InlineData("Urchin", 5, 0)]
    [InlineData("Mine", 5, 0)]
    [InlineData("JellyFish", 5, 5)]
    public void PickupsAndHazardsChangeTheAir(string tag, float before, float after)
    {
        SideScroller diver = Dive();
        diver.air = before;
        string output = Driver.Do("touch Player " + tag);
        Assert.Equal(after, diver.air);
        Assert.Equal(tag == "Mine", output.Contains("error: SendMessage Explode has no receiver!"));
        Assert.Equal(tag == "StingRay" || tag == "JellyFish", diver.stunTimer > 0);
    }

    [Fact]
    public void StarsSuitsCheckpointsBeltsAndCollectablesDoTheirPart()
    {
        SideScroller diver = Dive();
        Driver.Do("touch Player Star");
        Assert.Equal(1, diver.Star);
        Assert.NotNull(GameObject.Find("starBurst(Clone)"));
        Driver.Do("touch Player DiverSuit");
        Assert.Equal(2, diver.Life);
        diver.transform.position = new Vector3(3, -4, 0);
        Driver.Do("touch Player Checkpoint");
        // A checkpoint stores where the diver stands on touching it, here y -4.
        Assert.Equal(-4, diver.startPosition.y);
        Driver.Do("touch Player Bouy");
        Assert.Equal(-12, diver.gravity);
        Driver.Do("touch Player Anchor");
        // Bouy sets gravity -12; the anchor then sets 7, turns the belt on and Bouy off.
        Assert.Equal((7, true, false), (diver.gravity, diver.beltIsActive, diver.bouyIsActive));
        Driver.Do("wait 9.9");
        Assert.Equal(7, diver.gravity);
        Driver.Do("wait 0.2");
        // The belt's gravity holds for about ten seconds: still 7 after 9.9, changed after 10.1.
        Assert.NotEqual(7, diver.gravity);
        Assert.Contains("sound: collectableHitSnd", Driver.Do("touch Player Collectable"));
        Assert.True(LevelSelectFunctions.GetBoolArray("AquariumItems")[0] && LevelSelectFunctions.GetBoolArray("AquariumNew")[0]);
        // The first collectable plays its sound and marks slot 0 in AquariumItems and AquariumNew;
        // touching one again plays no sound.
        Assert.DoesNotContain("sound:", Driver.Do("touch Player Collectable"));
    }

    [Fact]
    public void TurtlesAndSquidsKnockTheDiverBack()
    {
        SideScroller diver = Dive();
        GameObject turtle = new GameObject("turtle");
        turtle.tag = "Turtle";
        turtle.transform.position = new Vector3(1, 0, 0);
        // No triggers are simulated, so OnTriggerEnter is sent directly with the other object's
        // collider; a turtle at x 1 pushes the diver to -10 on x.
        diver.gameObject.SendMessage("OnTriggerEnter", turtle.AddComponent<Collider>());
        Assert.Equal(-10, diver.moveDirection.x, 3);
        GameObject squid = new GameObject("squid");
        squid.tag = "Squid";
        squid.transform.LookAt(new Vector3(0, 1, 0));
        diver.gameObject.SendMessage("OnTriggerEnter", squid.AddComponent<Collider>());
        // A squid looking up toward (0, 1, 0) sends the diver down at thrustSpeed.
        Assert.Equal(-diver.thrustSpeed, diver.moveDirection.y, 3);
    }

    [Fact]
    public void OutOfAirCostsALifeThenEndsTheDive()
    {
        SideScroller diver = Dive();
        diver.transform.position = new Vector3(2, -3, 0);
        Driver.Do("touch Player Checkpoint");
        Driver.Do("touch Player Star");
        diver.air = 0;
        Driver.Do("wait 0.1");
        Assert.Equal(SideScroller.GameStates.LOSE, diver.gameState);
        Driver.Do("wait 3");
        Assert.Equal((0, 5f, SideScroller.GameStates.ACTIVE), (diver.Life, diver.air, diver.gameState));
        // Three seconds after the loss the diver is back at the checkpoint with 0 lives, 5 air and
        // play resumed.
        Assert.Equal((2, -3), (diver.transform.position.x, (float)System.Math.Round(diver.transform.position.y)));

        diver.transform.position = new Vector3(0, -7.05f, 0);
        Driver.Do("wait 0.02");
        diver.air = 0;
        Driver.Do("wait 0.1");
        // With no lives left, the next loss disables the CharacterController and saves the dive: y
        // -7.05 gives depth 7 in both records, and the star taken before the first loss still
        // counts.
        Assert.False(diver.GetComponent<CharacterController>().enabled);
        Assert.Equal(7f, LevelSelectFunctions.GetFloatArray("MaxDepth")[0]);
        Assert.Equal(7f, LevelSelectFunctions.GetFloat("MaxDepth2"));
        Assert.Equal(1, LevelSelectFunctions.GetIntArray("StarCount")[0]);
        Driver.Do("wait 3.1");
        Assert.StartsWith("Try Again!", Labels());
    }

    [Fact]
    public void TreasureWinsTheDiveSavesAndShowsTheResults()
    {
        SideScroller diver = Dive();
        diver.transform.position = new Vector3(0, -12.35f, 0);
        Driver.Do("wait 0.02");
        Driver.Do("touch Player Star");
        Driver.Do("touch Player Collectable");
        Driver.Do("touch Player Treasure");
        Assert.Equal(SideScroller.GameStates.WIN, diver.gameState);
        // Winning the first tutorial unlocks slots 0 and 1 but not 2.
        Assert.Equal(new[] { true, true, false }, LevelSelectFunctions.GetBoolArray("LevelUnlock")[..3]);
        Assert.Equal(1, LevelSelectFunctions.GetIntArray("StarCount")[0]);
        Assert.Equal(12.3f, LevelSelectFunctions.GetFloat("MaxDepth2"));
        Driver.Do("wait 3.1");
        // Four labels: the headline with depth and record, the star goal with a new gift, an empty
        // one, and the aquarium exhibit from the collectable.
        Assert.Equal("\t\tAmazing Dive!\n\tDepth= 12.3 Meters\nNew Record at this spot!\n\tStars= 1|Star Goal Achieved\nNew Item in Gift Shop!|\nNew Exhibit in Aquarium!", Labels());
        Assert.Equal(12.3f, LevelSelectFunctions.GetFloatArray("MaxDepth")[0]);
        Assert.True(LevelSelectFunctions.GetBoolArray("GiftNew")[0] && LevelSelectFunctions.GetBoolArray("GiftText")[0]);
        Assert.Equal(5, MenuTests.Drawn("button").Length);
        Assert.Contains("scene: Level00Tutorial2 (#21)", Driver.Do("click 2"));
    }

    [Fact]
    public void ResultsShowStarsStillNeededAndAPadlockForALockedLevel()
    {
        SideScroller diver = Dive("Level00Tutorial2");
        diver.Life = 0;
        diver.air = 0;
        Driver.Do("wait 3.2");
        Assert.Contains("Stars Needed for \nNew Gift = 8", Labels());
        Assert.Contains(MenuTests.Drawn("texture"), e => e.text == "lockIcon");
        // A locked next level shows the lock texture and four buttons instead of five; the third
        // replays the same scene.
        Assert.Equal(4, MenuTests.Drawn("button").Length);
        Driver.Do("click 3");
        Assert.Equal("Level00Tutorial2", Application.loadedLevelName);
    }

    [Fact]
    public void PauseStopsTimeAndOffersItsButtons()
    {
        SideScroller diver = Dive();
        Driver.Do("key P");
        float time = Time.time;
        Driver.Do("wait 1");
        // Pausing freezes Time.time through a second's wait.
        Assert.Equal((SideScroller.GameStates.PAUSED, time), (diver.gameState, Time.time));
        Assert.Equal(5, MenuTests.Drawn("button").Length);
        Driver.Do("click 2");
        Assert.Equal(SideScroller.GameStates.ACTIVE, diver.gameState);
        Driver.Do("tap 500 100");
        // The second pause button resumes; a tap at (500, 100) pauses and another tap there
        // restores timeScale 1.
        Assert.Equal(SideScroller.GameStates.PAUSED, diver.gameState);
        Driver.Do("tap 500 100");
        Assert.Equal(1, Time.timeScale);
        // R restarts scene 20; the fifth pause button opens MenuCollection.
        Assert.Contains("scene: Level00Tutorial1 (#20)", Driver.Do("key R"));
        Driver.Do("key P");
        Driver.Do("click 5");
        Assert.Equal("MenuCollection", Application.loadedLevelName);
    }

    [Fact]
    public void HudShowsLivesAirStarsAndDepth()
    {
        SideScroller diver = Dive();
        diver.Life = 2;
        diver.air = 7;
        diver.Star = 3;
        diver.transform.position = new Vector3(0, -4.56f, 0);
        Driver.Do("wait 0.02");
        // Lives, air, stars, then depth cut to one decimal: y -4.56 shows 4.5.
        Assert.Equal(new[] { "2", "7", "3", "Depth: 4.5" }, MenuTests.Drawn("guitext").Select(e => e.text));
    }

    /// <summary>
    /// Each row lists every LevelUnlock index set after the treasure in that scene, always starting
    /// with 0.
    /// </summary>
    [Theory]
    [InlineData("Level00Tutorial1", new[] { 0, 1 })]
    [InlineData("Level00Tutorial5", new[] { 0, 5, 10, 15, 20 })]
    [InlineData("Level11DD0a", new[] { 0, 20, 25 })]
    [InlineData("Level11DD1", new[] { 0, 25, 30 })]
    [InlineData("Level14DD2", new[] { 0, 30 })]
    public void TreasureUnlocksTheNextAndExtraLevels(string scene, int[] unlocked)
    {
        Dive(scene);
        Driver.Do("touch Player Treasure");
        bool[] flags = LevelSelectFunctions.GetBoolArray("LevelUnlock");
        Assert.Equal(unlocked, Enumerable.Range(0, flags.Length).Where(i => flags[i]));
    }

    [Theory]
    [InlineData("Level00Tutorial5", "LevelSelect0")]
    [InlineData("Level00Tutorial6PBJellyTime", "LevelSelect1")]
    [InlineData("Level17DD0", "LevelSelect2")]
    [InlineData("Level24SpringWater", "LevelSelect3")]
    [InlineData("Level11DD1", "LevelSelect4")]
    [InlineData("Level14DD2", "LevelSelect5")]
    public void LevelSelectButtonOpensTheLevelsPage(string scene, string page)
    {
        Dive(scene);
        Driver.Do("key P");
        Driver.Do("click 3");
        Assert.Equal(page, Application.loadedLevelName);
    }

    [Fact]
    public void BestScoresAreKept()
    {
        SideScroller diver = Dive();
        LevelSelectFunctions.SetIntArray("StarCount", new[] { 5 });
        LevelSelectFunctions.SetFloat("MaxDepth2", 50);
        diver.Life = 0;
        diver.Star = 2;
        diver.transform.position = new Vector3(0, -3.05f, 0);
        Driver.Do("wait 0.02");
        diver.air = 0;
        Driver.Do("wait 3.2");
        Assert.Equal(5, LevelSelectFunctions.GetIntArray("StarCount")[0]);
        Assert.Equal(50, LevelSelectFunctions.GetFloat("MaxDepth2"));
        // A worse dive keeps the stored 5 stars and depth 50, while the unset per-level MaxDepth
        // slot takes 3 from y -3.05.
        Assert.Equal(3, LevelSelectFunctions.GetFloatArray("MaxDepth")[0]);
    }
}
