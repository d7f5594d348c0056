/*
 * Plays levels to their ends: the first-frame numbers, winning at the exit, failing by deadline or
 * lost lives, and the first play of level one. Stamps follow the waits since Start.
 */
using Xunit;

public class LevelTests : Play
{
    [Fact]
    public void LevelShowsItsNumberLivesAndBulbsAndATimedLevelOpensItsGateAtOnce()
    {
        Start("1_level", "wait 0.1");
        Assert.Equal(new[] { "1", "2", "5" }, new[] { Text("LevelID"), Text("HealthText"), Text("BlubText") });
        Assert.True(Shown("ExitClose"));
        Start("5_level", "wait 0.1");
        Assert.Equal(new[] { "5", "1", "0" }, new[] { Text("LevelID"), Text("HealthText"), Text("BlubText") });
        Shows("[0.00] ExitClose hidden", "[0.00] ExitOpen shown", "[0.00] Gate plays GateOpen");
        Start("14_level", "wait 0.1");
        Assert.Equal(new[] { "14", "4", "16" }, new[] { Text("LevelID"), Text("HealthText"), Text("BlubText") });
    }

    [Fact]
    public void ReachingTheExitSavesTheLevelAndReturnsToTheMap()
    {
        // The exit is reached at 1 s; the loading screen follows at 5.00, and the rest of the wait
        // lets the map load.
        Start("3_level", "wait 1", "move Ball -20 0 0", "wait 9.1");
        Shows("[1.00] Audio plays Win", "[1.00] saved Level3 = 1", "[1.00] BallControl hidden", "[1.00] LevelPass plays LevelPassed",
            "[1.50] ExitParticles particles play", "[5.00] LoadingImage shown", "scene _storyLine (1) loaded");
        Assert.Equal("_storyLine", Scene);
    }

    [Fact]
    public void TimedLevelFailsAtItsDeadline()
    {
        Start("5_level", "wait 68.1");
        Shows("[4.00] LevelID text \"\"", "[4.00] Clock shown", "[4.00] ClockHand plays Clock_Hand",
            "[68.00] Audio1 plays TimeUp", "[68.00] BallControl hidden", "[68.00] LevelFail plays LevelFailed");
    }

    [Fact]
    public void ExitReachedInTheLastSecondsEndsTheCountdown()
    {
        // The exit is reached at 62 s, before the 68 s deadline of the test above, so no fail
        // panel or Audio1 sound may appear.
        Start("5_level", "wait 62", "move Ball -20 0 0", "wait 10");
        Shows("[62.00] LevelPass plays LevelPassed", "scene _storyLine (1) loaded");
        Assert.DoesNotContain("LevelFail shown", Screen);
        Assert.DoesNotContain("Audio1 plays", Screen);
    }

    [Fact]
    public void NoLivesLeftFailTheLevelAndNoGoesBackToTheMap()
    {
        // Only the text changes, so the level reads its lives back from HealthText.
        Start("2_level", "wait 1", "text HealthText 0", "wait 0.1");
        Shows("[1.00] LevelFail shown", "[1.00] LevelFail plays LevelFailed", "[1.00] BallControl hidden");
        Do("click Exit failedWatchVideoNo", "wait 0.6");
        Shows("[1.60] LoadingImage shown");
        Do("wait 5");
        Assert.Equal("_storyLine", Scene);
    }

    [Fact]
    public void FirstPlayExitSavesFinishedAndStartsLevelOneAgain()
    {
        Start("1_level", "wait 1", "move Ball -30 0 0", "wait 15.1");
        Shows("[1.00] saved Finished = 1", "[1.00] BallControl hidden", "[6.00] LoadingImage shown");
        Assert.DoesNotContain("saved Level1", Screen);
        // Start's own load prints one such line, so two means the exit loaded level one again.
        Assert.Equal(2, Count("scene 1_level (2) loaded"));
    }
}
