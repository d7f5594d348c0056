/*
 * Tests the level map scene started as "_storyLine", with saved prefs and waits given before the
 * scene starts. After it runs, each test compares the map camera's position, how many numbered
 * icons are active and how many numbered buttons are interactable, plus the timestamped lines
 * passed to Shows. Open checks the objects numbered 1 to 20 under a name prefix and counts those
 * that pass the test it is given; Buttons uses it on each Button's interactable flag.
 */
using System.Linq;
using UnityEngine.UI;
using Xunit;

public class MapTests : Play
{
    static int Open(string prefix, System.Func<UnityEngine.GameObject, bool> open)
    {
        return Enumerable.Range(1, 20).Count(i => open(Find(prefix + i)));
    }

    static int Buttons()
    {
        return Open("Button", o => o.GetComponent<Button>().interactable);
    }

    [Fact]
    public void MapRestoresAStageWonBefore()
    {
        // Stages 1 to 3 are won and already open, so nothing new is saved and the camera rests at
        // point 4.
        Start("_storyLine", "pref Level1 1", "pref stage1Open 2", "pref Level2 1", "pref stage2Open 2", "pref Level3 1", "pref stage3Open 2", "wait 4.1");
        Assert.Equal("(4.00, 2.50, 6.00)", Find("MapCamera").transform.position.ToString());
        Assert.Equal(4, Open("Icon", o => o.activeSelf));
        Assert.Equal(4, Buttons());
        Shows("[0.00] PlayerBody plays transform4", "[0.00] LevelLabel text \"4\"", "[4.00] MapParticles particles play");
        Assert.DoesNotContain("advertisement", Screen);
    }

    [Fact]
    public void MapUnlocksTheStageJustWonOnce()
    {
        // Level 5 is won but stage5Open is not yet 2, so it is saved and the unlock of 6 is played
        // out, ending by 10 seconds.
        Start("_storyLine", "pref Level5 1", "wait 10.1");
        Shows("[0.00] advertisement", "[0.00] saved stage5Open = 2", "[4.00] PlayerBody plays Position_6", "[8.00] MapParticles particles play",
            "[10.00] LevelLabel text \"6\"", "[10.00] PlayDialog shown", "[10.00] PlayDialog plays playDialog");
        Assert.Equal("(12.00, 2.50, 18.00)", Find("MapCamera").transform.position.ToString());
        Assert.Equal(6, Open("Icon", o => o.activeSelf));
        Assert.Equal(6, Buttons());
    }

    [Fact]
    public void NewPlayerSeesTheFirstPointOnly()
    {
        Start("_storyLine", "wait 1");
        Assert.Equal("(0.00, 2.50, 0.00)", Find("MapCamera").transform.position.ToString());
        Assert.Equal(0, Open("Icon", o => o.activeSelf));
        Assert.Equal(1, Buttons());
        Assert.DoesNotContain("saved", Screen);
    }

    [Fact]
    public void SwipesMoveTheCameraAUnitEachWithinTheMap()
    {
        // At 0.2 seconds one right swipe has moved the camera only 0.6 of its unit.
        Start("_storyLine", "swipe 100 0", "wait 0.2");
        Assert.Equal("(0.60, 2.50, 0.00)", Find("MapCamera").transform.position.ToString());
        Do("swipe 0 100", "swipe 0 -100", "swipe 0 -100");
        for (int i = 0; i < 6; i++)
        {
            Do("swipe -100 0");
        }
        Do("wait 3");
        // From x 1, six left swipes would reach -5, so -4 shows the map stops there; z is 0 + 1 -
        // 1 - 1 = -1.
        Assert.Equal("(-4.00, 2.50, -1.00)", Find("MapCamera").transform.position.ToString());
    }

    [Fact]
    public void ShortDragIsNoSwipeAndTheLongerAxisDecides()
    {
        // The 40,-20 drag is too short to count, and 100,-80 is mostly along x, so the camera
        // moves one unit right and none in z.
        Start("_storyLine", "swipe 40 -20", "swipe 100 -80", "wait 1");
        Assert.Equal("(1.00, 2.50, 0.00)", Find("MapCamera").transform.position.ToString());
    }

    /// <summary>
    /// Each row gives the stage won, the number of levels then open, and the second at which the
    /// label shows that number.
    /// </summary>
    [Theory]
    [InlineData(1, 2, 11)]
    [InlineData(17, 18, 10)]
    [InlineData(19, 20, 10)]
    public void WinningAStageOpensTheNextLevelOnly(int won, int open, int reveal)
    {
        Start("_storyLine", "pref Level" + won + " 1", "wait " + reveal + ".1");
        Assert.Equal(open, Buttons());
        Assert.Equal(open, Open("Icon", o => o.activeSelf));
        Shows("[" + reveal + ".00] LevelLabel text \"" + open + "\"");
        Assert.Empty(Errors);
    }
}
