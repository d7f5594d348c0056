/*
 * Checks the intro's logo and loading screen, and that a saved Level1 of 0 leads to the first
 * level while 1 leads to the map.
 */
using Xunit;

public class IntroTests : Play
{
    [Theory]
    [InlineData("0", "1_level")]
    [InlineData("1", "_storyLine")]
    public void IntroPlaysTheLogoThenLoadsTheFirstLevelOrTheMap(string level1, string next)
    {
        Start("Intro", "pref Level1 " + level1, "wait 20.1");
        Shows("[0.00] Logo plays Transition logo", "[8.00] Image hidden", "[13.00] LoadingImage shown", "[14.00] LoadingText shown");
        Assert.Equal(next, Scene);
    }
}
