/*
 * Builds each scene of the build list in code whenever Host loads one. Layout picks the intro, the
 * story-line map or a numbered level from the scene's name. Each builder makes named GameObjects
 * through the small helpers at the end, adds scripts and engine components, and fills the fields
 * and tags those scripts read. Objects made with false start hidden. Objects shared between
 * scripts, such as the sound selectors, are one instance that is handed to each script.
 */
using UnityEngine;
using UnityEngine.Audio;
using UnityEngine.UI;
using UnityStandardAssets.SceneUtils;

/// <summary>
/// The engine's part of the game: the build list and each scene's objects, made in code with the
/// fields, tags and references that the scripts read. Art is a blank placeholder: a named object.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// Position in this list is the build index that Host.Load takes. Intro is 0, _storyLine is 1
    /// and "N_level" is N + 1, so "5_level" is 6.
    /// </summary>
    public static readonly string[] list =
    {
        "Intro", "_storyLine", "1_level", "2_level", "3_level", "4_level", "5_level", "6_level", "7_level",
        "8_level", "9_level", "10_level", "11_level", "12_level", "13_level", "14_level", "15_level",
        "16_level", "17_level", "18_level", "19_level", "20_level"
    };

    public static void Layout(string scene)
    {
        if (scene == "Intro")
        {
            Intro();
        }
        else if (scene == "_storyLine")
        {
            StoryLine();
        }
        else
        {
            // Every other name is read as the number before its underscore, so "12_level" gives
            // Level(12). _storyLine is matched first, because its split leaves an empty number.
            Level(int.Parse(scene.Split('_')[0]));
        }
    }

    static void Intro()
    {
        // intro's fields are filled from objects made in the same call; LoadingImage starts
        // hidden.
        intro logo = Obj("Intro").AddComponent<intro>();
        logo.loading_image = Obj("LoadingImage", false);
        logo._image = Obj("Image");
        logo.fade_image = Obj("FadeImage").AddComponent<Animator>().gameObject;
        logo.loading_text = Label("LoadingText");
        // Label makes LoadingText active, and the next line hides it. The script gets both its
        // Text and its GameObject.
        logo.LoadingText = logo.loading_text.gameObject;
        logo.LoadingText.SetActive(false);
        logo.Logo = Obj("Logo").AddComponent<Animator>().gameObject;
    }

    /// <summary>The menu and the level map: the map camera stands over 8 points, 20 level icons and buttons.</summary>
    static void StoryLine()
    {
        // Menu is built first, so that its sound selectors exist when the music script needs them.
        load_Level menu = Menu();
        music_Player music = Obj("Music").AddComponent<music_Player>();
        music.sting = new[] { Clip("ButtonSting") };
        music.stingPlayer = Source("StingPlayer", null);
        // The mixer gets a name because the lines its SetFloat prints begin with that name.
        music.m_Player = new AudioMixer { name = "Mixer" };
        music.M_Player = Source("MusicPlayer", "Theme");
        // The music script and the menu hold the same two selector objects, so either script that
        // shows or hides one changes the same pair.
        music.option_selectorOn = menu.option_selectorOn;
        music.option_selectorOff = menu.option_selectorOff;

        Toggle_Sound sounds = Obj("SoundChoice").AddComponent<Toggle_Sound>();
        sounds.text = Label("SoundName");
        // Only the first of the three sound choices starts shown.
        sounds.Game_sonud = new[] { Obj("Sound1"), Obj("Sound2", false), Obj("Sound3", false) };
        Obj("Timer").AddComponent<time>();

        // Tagged MainCamera, as the level camera is.
        GameObject camera = Obj("MapCamera", true, "MainCamera");
        CameraControllerForLevel follow = camera.AddComponent<CameraControllerForLevel>();
        swipeControl map = camera.AddComponent<swipeControl>();
        // The chained assignments give the follower and the swipe script the same bounds: x from
        // -4 to 32 and z from -4 to 46.
        follow.xMin = map.xMin = -4f;
        follow.xMax = map.xMax = 32f;
        follow.zMin = map.zMin = -4f;
        follow.zMax = map.zMax = 46f;
        map.playDialog = menu.playDialog;
        map.LevelNumber = menu.levelText;
        map.SwipeControl = Obj("Swipe").AddComponent<Swipe>();
        map.camera = camera.transform;
        map.CamPoints = new Transform[8];
        for (int i = 0; i < 8; i++)
        {
            map.CamPoints[i] = Obj("CamPoint" + (i + 1)).transform;
            // Point i stands at (4i, 0, 6i). That runs from (0, 0, 0) to (28, 0, 42) for i = 7,
            // inside those bounds.
            map.CamPoints[i].position = new Vector3(4f * i, 0f, 6f * i);
        }
        map.button = new Button[20];
        map.Icons = new GameObject[20];
        for (int i = 0; i < 20; i++)
        {
            // Icons start hidden, and only button 1 starts interactable.
            map.Icons[i] = Obj("Icon" + (i + 1), false);
            map.button[i] = Obj("Button" + (i + 1)).AddComponent<Button>();
            map.button[i].interactable = i == 0;
        }
        map.particle = Obj("MapParticles").AddComponent<ParticleSystem>().gameObject;
        map.playerbody = Obj("PlayerBody").AddComponent<Animator>().transform;
    }

    /// <summary>
    /// A level: the exit with LevelManager1 and the HUD, the ball on the ground at the origin, and
    /// one of each hazard, pickup, door and switch, ten units apart on x, so that moving the ball
    /// onto one touches that one alone.
    /// </summary>
    static void Level(int number)
    {
        // The HUD labels are tagged with their own names, so scripts can find them by tag.
        Label("LevelID", "LevelID");
        Label("BlubText", "BlubText");
        Label("HealthText", "HealthText");
        GameObject ball = At("Ball", 0f, 0f, 0f, "Ball");
        ball.AddComponent<Rigidbody>();
        ball.AddComponent<Torch>();
        // The ground's box is centred at y -1 and is 1 high, spanning y -1.5 to -0.5 and x and z
        // -200 to 200. A unit box at y 0 reaches down to -0.5, and Overlaps counts the shared edge
        // (gap 1, reach 1). So the ball and every object placed at y 0 touch the ground from the
        // first frame.
        At("Ground", 0f, -1f, 0f, "Grounded").GetComponent<BoxCollider>().size = new Vector3(400f, 1f, 400f);
        // Tagged BallControl; in level 1 Level_1 also keeps a reference to it.
        GameObject ballControl = Obj("BallControl", true, "BallControl");
        Obj("Gate", true, "Gate").AddComponent<Animator>();
        Source("Audio", null, "Audio");
        // Two tagged sources: Audio has no clip and Audio1 has TimeUp.
        Source("Audio1", "TimeUp", "Audio1");
        Obj("Love", true, "Love");
        GameObject camera = Obj("MainCamera", true, "MainCamera");
        // The camera stands 16 units in front of the row, looking along +z.
        camera.transform.position = new Vector3(0f, -0.1f, -16f);
        camera.AddComponent<Camera>();
        CameraController follow = camera.AddComponent<CameraController>();
        // The follow limits, x from -40 to 140, cover the whole row, from FirstExit at -30 to
        // TimedReveal at 130.
        follow.xMin = -40f;
        follow.xMax = 140f;
        follow.yMin = -10f;
        follow.yMax = 10f;

        // The exit is at x -20, so "move Ball -20 0 0" puts the ball in its box alone.
        LevelManager1 exit = At("Exit", -20f).AddComponent<LevelManager1>();
        exit.sting = Clip("Win");
        exit.Loading_Image = Obj("LoadingImage", false);
        exit.LevelFail = Obj("LevelFail", false);
        exit.LevelFail.AddComponent<Animator>();
        exit.LevelPass = Obj("LevelPass", false);
        exit.LevelPass.AddComponent<Animator>();
        exit.LevelFailBackground = Obj("LevelFailBackground", false);
        exit.ps = Obj("ExitParticles").AddComponent<ParticleSystem>();
        exit.exitClose = Obj("ExitClose");
        exit.exitOpen = Obj("ExitOpen", false);
        exit.clock = Obj("Clock", false);
        exit.Clock_hand = Obj("ClockHand", false);
        exit.Clock_hand.AddComponent<Animator>();
        // Only level 1 gets a second exit, Level_1 at x -30, which shares the exit's loading
        // image.
        if (number == 1)
        {
            Level_1 firstExit = At("FirstExit", -30f).AddComponent<Level_1>();
            firstExit.ballControl = ballControl;
            firstExit.Loading_Image = exit.Loading_Image;
        }

        load_Level menu = Menu();
        Music_playerLv music = Obj("Music").AddComponent<Music_playerLv>();
        music.sting = Clip("ButtonSting");
        music.stingPlayer = Source("StingPlayer", null);
        music.Mixer_ = new AudioMixer { name = "Mixer" };
        music.Mixer_Player = Source("MusicPlayer", "Theme");
        music.option_selectorOn = menu.option_selectorOn;
        music.option_selectorOff = menu.option_selectorOff;

        // From here there is one object every ten units on x, from 10 to 130. With unit boxes,
        // neighbours are 10 apart against a reach of 1, so none overlap each other.
        BOMB bomb = At("Bomb", 10f).AddComponent<BOMB>();
        bomb.particle = Obj("BombParticles", false);
        bomb.Censor = Obj("BombCensor", false);
        bomb.MineBody = Obj("MineBody");
        bomb.MineBody.AddComponent<MeshRenderer>();

        TNT tnt = At("TNT", 20f).AddComponent<TNT>();
        tnt.explode = Obj("TNTExplosion", false);
        tnt.TNTCensorFirst = Obj("TNTCensor", false);
        tnt.TNTBody = Obj("TNTBody");
        tnt.TNTBody.AddComponent<MeshRenderer>();

        Carton crate = At("Crate", 30f).AddComponent<Carton>();
        // Host.Prefab takes the two explosions out of the scene, so they get no frames and Find
        // does not see them. The crate keeps them to instantiate.
        crate.explosive = new[] { Host.Prefab(Obj("Explosion1")), Host.Prefab(Obj("Explosion2")) };
        crate.box = Obj("CrateBox");
        crate.box.AddComponent<MeshRenderer>();
        crate.raction_cool = Obj("ReactionCool", false);
        crate.raction_cool.AddComponent<Animator>();
        crate.raction_Hehehehe = Obj("ReactionHehehehe", false);
        crate.raction_Hehehehe.AddComponent<Animator>();

        GameObject bulb = At("Bulb", 40f);
        bulb.AddComponent<Rigidbody>();
        bulb.AddComponent<MeshRenderer>();
        bulb.AddComponent<Animator>();
        bulb.AddComponent<Bulbs>().part = Obj("BulbParticles").AddComponent<ParticleSystem>();

        GameObject health = At("Health", 50f);
        health.AddComponent<Rigidbody>();
        health.AddComponent<Animator>();
        health.AddComponent<Health>();

        GameObject rock = At("Rock", 60f);
        rock.AddComponent<MeshRenderer>();
        rock.AddComponent<InRock_Script>();
        // Box stands at (60, 5, 0) over Rock. It is 5 units up against a reach of 1, so it does
        // not touch the rock's box when laid out.
        At("Box", 60f, 5f, 0f, "Box");

        EnableDoor door = At("DoorTrigger", 70f).AddComponent<EnableDoor>();
        door.Door1 = Obj("Door1").AddComponent<Animator>();
        door.Door2 = Obj("Door2").AddComponent<Animator>();
        EnableLift lift = At("LiftTrigger", 80f).AddComponent<EnableLift>();
        lift.Lift = Obj("Lift").AddComponent<Animator>();
        // Rearranger's collider starts disabled, which keeps it out of contacts until a script
        // enables it.
        lift.Rearranger = At("Rearranger", 80f, 10f).GetComponent<BoxCollider>();
        lift.Rearranger.enabled = false;
        OpenDoor support = At("SupportTrigger", 90f).AddComponent<OpenDoor>();
        support.Door1 = Obj("Support1").AddComponent<Animator>();
        support.Door2 = Obj("Support2").AddComponent<Animator>();
        OpenDoor1 gate = At("GateTrigger", 100f).AddComponent<OpenDoor1>();
        gate.Door1 = Obj("GateDoor1").AddComponent<Animator>();
        gate.Door2 = Obj("GateDoor2").AddComponent<Animator>();

        checkswitch lever = At("Switch", 110f).AddComponent<checkswitch>();
        lever.switchOn = Obj("SwitchOn", false);
        lever.switchhandleOn = Obj("HandleOn", false);
        lever.switchhandleOff = Obj("HandleOff");
        lever.blocksOrThorns = new[] { Obj("Thorns1"), Obj("Thorns2") };
        lever.sting = Clip("SwitchSting");
        At("Reveal", 120f).AddComponent<enableObject>().setActive = new[] { Obj("Hidden1"), Obj("Hidden2") };
        enableObjWithTime timed = At("TimedReveal", 130f).AddComponent<enableObjWithTime>();
        timed.Timedelay = 0.5f;
        timed.Obj = new[] { Obj("Timed1"), Obj("Timed2"), Obj("Timed3") };

        uniqueLevels screens = Obj("UniqueLevel").AddComponent<uniqueLevels>();
        screens.Checkpoint = Obj("Checkpoint");
        screens.lvfailed = Obj("CheckpointFailed");
        Obj("IdleBall").AddComponent<BallIdle>();
        // Marker's target is this level's ball.
        Obj("Marker").AddComponent<PlaceTargetWithMouse>().setTargetOn = ball;
    }

    /// <summary>load_Level with every panel it names, the sound selectors and the play dialog.</summary>
    static load_Level Menu()
    {
        // Every panel starts hidden except SoundOn, MenuIcon and Cover. Each call makes a new set,
        // so the story line and each level have their own.
        load_Level menu = Obj("Menu").AddComponent<load_Level>();
        menu.levelText = Label("LevelLabel");
        menu.playDialogOverLay = Obj("Overlay", false);
        menu.playDialog = Obj("PlayDialog", false);
        menu.playDialog.AddComponent<Animator>();
        menu.LoadingText = Obj("LoadingText", false);
        menu.Dungeon_Image = Obj("Dungeon", false);
        menu.CastleWalls_Image = Obj("CastleWalls", false);
        menu.GreenPasture_Image = Obj("GreenPasture", false);
        menu.RockyEnds_Image = Obj("RockyEnds", false);
        menu.pause_Image = Obj("PauseImage", false);
        menu.pause = Obj("Pause", false);
        menu.quit_Dialog = Obj("QuitDialog", false);
        menu.option_selectorOn = Obj("SoundOn");
        menu.option_selectorOff = Obj("SoundOff", false);
        menu.MenuOption = Obj("MenuOption", false);
        menu.MenuIcon = Obj("MenuIcon");
        menu.about = Obj("About", false);
        menu.exit = Obj("ExitDialog", false);
        menu.afterloading = Obj("Cover");
        return menu;
    }

    static GameObject Obj(string name, bool active = true, string tag = "Untagged")
    {
        // The tag is set before the active state; the default "Untagged" stands for no tag.
        GameObject made = new GameObject(name) { tag = tag };
        made.SetActive(active);
        return made;
    }

    /// <summary>An object with a unit box collider at a place.</summary>
    static GameObject At(string name, float x, float y = 0f, float z = 0f, string tag = "Untagged")
    {
        // y and z default to 0, the row's height and depth. The object is placed before its
        // collider is added.
        GameObject made = Obj(name, true, tag);
        made.transform.position = new Vector3(x, y, z);
        made.AddComponent<BoxCollider>();
        return made;
    }

    static Text Label(string name, string tag = "Untagged")
    {
        return Obj(name, true, tag).AddComponent<Text>();
    }

    static AudioClip Clip(string name)
    {
        // A clip is only a name; a source that plays it prints that name.
        return new AudioClip { name = name };
    }

    static AudioSource Source(string name, string clip, string tag = "Untagged")
    {
        AudioSource source = Obj(name, true, tag).AddComponent<AudioSource>();
        // A null clip name leaves the source with no clip, so it stays silent when played.
        source.clip = clip == null ? null : Clip(clip);
        return source;
    }
}
