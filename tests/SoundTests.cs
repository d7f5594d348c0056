/*
 * Checks the sound choice: the saved off and on prefs, the master mixer level and the audio
 * sources in a level and on the map, and the next-sound picker.
 */
using Xunit;

public class SoundTests : Play
{
    [Fact]
    public void SavedSoundChoiceSetsTheNextLevelAndSwitchesAtOnce()
    {
        Start("2_level", "click Menu soundOFF", "click Menu ReStratLevel", "wait 0.1");
        Shows("saved off = 0", "saved on = 2", "Mixer MasterMixer = -80", "Audio AudioSource off", "MusicPlayer AudioSource off", "StingPlayer AudioSource off");
        Assert.True(Shown("SoundOff") && !Shown("SoundOn"));
        Do("click Menu soundON", "click Menu ReStratLevel", "wait 0.1");
        Shows("Mixer MasterMixer = 1");
        Assert.True(Find("Audio").GetComponent<UnityEngine.AudioSource>().enabled && Shown("SoundOn") && !Shown("SoundOff"));
        // zeroAudio turns the music source off at once, without a reload.
        Do("click Music zeroAudio");
        Assert.False(Find("MusicPlayer").GetComponent<UnityEngine.AudioSource>().enabled);
        Do("click Music fullAudio", "click Music buttonPress");
        Shows("StingPlayer plays ButtonSting");
    }

    [Fact]
    public void MenuAppliesTheSavedChoiceAndSwitchesAtOnce()
    {
        Start("_storyLine", "pref off 0", "pref on 2", "wait 0.1");
        Shows("Mixer MasterMixer = -80", "MusicPlayer AudioSource off", "StingPlayer AudioSource off", "SoundOff shown");
        Do("click Music fullAudio", "click Music buttonPress");
        Shows("saved on = 1", "Mixer MasterMixer = 1", "MusicPlayer AudioSource on", "StingPlayer plays ButtonSting");
        Do("click Music zeroAudio");
        // One -80 line came from the saved choice on the first frame, so two means zeroAudio set
        // it again.
        Assert.Equal(2, Count("Mixer MasterMixer = -80"));
    }

    [Fact]
    public void FreshInstallKeepsTheScenesSound()
    {
        Start("_storyLine", "wait 0.1");
        Start("1_level", "wait 0.1");
        // Screen spans both Starts, so with no saved choice neither scene may touch the mixer or
        // turn a source off.
        Assert.DoesNotContain("MasterMixer", Screen);
        Assert.DoesNotContain("AudioSource off", Screen);
        Assert.True(Find("Audio").GetComponent<UnityEngine.AudioSource>().enabled && Shown("SoundOn"));
    }

    [Fact]
    public void NextSoundShowsOneAndWraps()
    {
        Start("_storyLine", "click SoundChoice NextCamera", "click SoundChoice NextCamera", "click SoundChoice NextCamera", "click SoundChoice NextCamera");
        // Four clicks end on Sound2, so with three sounds they ran 2, 3, 1, 2 from Sound1,
        // wrapping once.
        Shows("SoundName text \"Sound3\"", "SoundName text \"Sound1\"");
        Assert.Equal("Sound2", Text("SoundName"));
        Assert.True(Shown("Sound2") && !Shown("Sound1") && !Shown("Sound3"));
    }
}
