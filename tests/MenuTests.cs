/*
 * Works the map's play dialog and the pause, quit, options, exit and about panels with clicks and
 * key presses, checking what is shown, Time.timeScale and the loaded scene.
 */
using UnityEngine;
using Xunit;

public class MenuTests : Play
{
    [Theory]
    [InlineData(3, "playDialog", "Dungeon")]
    [InlineData(8, "playDialog", "CastleWalls")]
    [InlineData(13, "playDialogIn", "GreenPasture")]
    [InlineData(20, "playDialogIn", "RockyEnds")]
    public void PickedLevelLoadsBehindItsGroupsImage(int level, string dialog, string image)
    {
        // Levels 3 and 8 open the dialog with playDialog, 13 and 20 with playDialogIn, each with
        // its group's image; the long wait lets the level load after the loading text.
        Start("_storyLine", "click Menu LoadLevel" + level, "click Menu playDialogPlayButton", "wait 13.1");
        Shows("[0.00] LevelLabel text \"" + level + "\"", "[0.00] PlayDialog plays " + dialog, "[0.00] " + image + " shown", "[2.00] LoadingText shown");
        Assert.Equal(level + "_level", Scene);
    }

    [Fact]
    public void BackClosesThePlayDialog()
    {
        Start("_storyLine", "click Menu LoadLevel3", "click Menu playDialogBackButton", "wait 0.6");
        Shows("[0.00] PlayDialog plays playDialogOut", "[0.50] PlayDialog hidden", "[0.50] Overlay hidden");
    }

    [Fact]
    public void LevelPastTwentyStartsNoLoader()
    {
        // Only LevelLabel's text is set, so the play button reads the level from it; 21 must load
        // nothing even after 14 s.
        Start("_storyLine", "text LevelLabel 21", "click Menu playDialogPlayButton", "wait 14");
        Assert.Equal("_storyLine", Scene);
        Assert.DoesNotContain("LoadingText shown", Screen);
    }

    [Fact]
    public void LevelPausesAsksToQuitAndRestarts()
    {
        // A first Escape opens the pause panel and stops time; a second one swaps it for the quit
        // dialog.
        Start("3_level", "key Escape");
        Assert.True(Shown("PauseImage") && Shown("Pause"));
        Assert.Equal(0f, Time.timeScale);
        Do("key Escape");
        Assert.True(Shown("QuitDialog") && !Shown("Pause"));
        Do("click Menu QuitNo");
        Assert.True(!Shown("QuitDialog") && Shown("Pause"));
        Do("click Menu ResumeLevel");
        Assert.True(!Shown("PauseImage") && !Shown("Pause"));
        Assert.Equal(1f, Time.timeScale);
        // Unlike two Escapes, two Menu key presses end on the pause panel with no quit dialog.
        Do("key Menu", "key Menu");
        Assert.True(Shown("Pause") && !Shown("QuitDialog"));
        Do("click Menu ResumeLevel", "click Menu PauseLevel");
        Assert.True(Shown("Pause") && Time.timeScale == 0f);
        Do("click Menu QuitLevel");
        Assert.True(Shown("QuitDialog") && !Shown("Pause"));
        Do("click Menu ReStratLevel", "wait 0.1");
        // Start's own load prints one such line, so two means ReStratLevel loaded the level again,
        // and time runs at normal speed once more.
        Assert.Equal(2, Count("scene 3_level (4) loaded"));
        Assert.Equal(1f, Time.timeScale);
    }

    [Fact]
    public void MenuEscapeLeadsToOptionsExitAndAboutAndYesQuits()
    {
        Start("_storyLine", "wait 3.1");
        Shows("[3.00] Cover hidden");
        Do("key Escape");
        Assert.True(Shown("Overlay") && Shown("MenuOption"));
        Do("key Escape", "key Escape");
        Assert.True(Shown("ExitDialog") && !Shown("MenuOption"));
        Do("click Menu ExitGameNo", "click Menu AboutGameIcon", "key Escape");
        Assert.True(Shown("MenuOption") && !Shown("About"));
        Do("click Menu ReturnMenu");
        Assert.True(Shown("MenuIcon") && !Shown("Overlay"));
        Do("click Menu Menu", "click Menu AboutGameIcon", "click Menu ExitAbout");
        Assert.True(Shown("MenuOption") && !Shown("Overlay") && !Shown("MenuIcon"));
        Do("click Menu ExitGameIcon", "click Menu ExitGameYes");
        Shows("Cover shown", "application quit");
    }

    [Fact]
    public void QuitYesLeavesTheLevelForTheMapWithTimeRunning()
    {
        Start("3_level", "key Escape", "key Escape", "click Menu QuitYes", "wait 0.1");
        Assert.Equal("_storyLine", Scene);
        Assert.Equal(1f, Time.timeScale);
        // Errors keeps the console lines that begin with error, so leaving the level must log
        // none.
        Assert.Empty(Errors);
    }
}
