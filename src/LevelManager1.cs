/*
 * Runs one level scene of a ball game. Awake matches the active scene name against 1_level to
 * 20_level, writes that level's starting health and blub count into HUD texts, and for levels 5,
 * 10, 15 and 20 starts a countdown coroutine. Each frame, Update parses those texts back, fails
 * the level when health reaches zero and opens the gate when blubs reach zero. When the ball
 * enters this object's trigger, the level is stored as finished in PlayerPrefs and go plays the
 * pass sequence before loading build index 1. The HUD texts are the state shared with whatever
 * else edits them.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class LevelManager1 : MonoBehaviour
{



    private AsyncOperation ao;
    /// <summary>
    /// Starting health and blub count for the current level. Each LevelN method sets them, and
    /// forAllLevels then writes them into the HUD texts.
    /// </summary>
    float Health = 0;
    float Blub = 0;
    GameObject ball;
    Animator anim;
    Text Blub_text;
    Text Health_text;
    Text LevelNumber;
    public AudioClip sting;
    AudioSource PlaySound;
    public GameObject Loading_Image;
    public GameObject LevelFail;
    public GameObject LevelPass;
    public GameObject LevelFailBackground;
    public ParticleSystem ps;
    public GameObject exitClose;
    public GameObject exitOpen;
    /// <summary>
    /// Values parsed from the HUD texts on every frame. They are public, so they show in the
    /// Inspector, but any value set there is overwritten by the next Update.
    /// </summary>
    public float newHealth = 0.0f;
    public float newBlub = 0.0f;
    public GameObject clock;
    public GameObject Clock_hand;
    GameObject ballControl;
    private AudioSource sourcePlayer;
    /// <summary>
    /// Running total kept by adding.
    /// </summary>
    float nu = 0;
    /// <summary>
    /// Scene names that Awake and OnTriggerEnter compare against; a scene with any other name
    /// matches none of them.
    /// </summary>
    string lv1 = "1_level";
    string lv2 = "2_level";
    string lv3 = "3_level";
    string lv4 = "4_level";
    string lv5 = "5_level";
    string lv6 = "6_level";
    string lv7 = "7_level";
    string lv8 = "8_level";
    string lv9 = "9_level";
    string lv10 = "10_level";
    string lv11 = "11_level";
    string lv12 = "12_level";
    string lv13 = "13_level";
    string lv14 = "14_level";
    string lv15 = "15_level";
    string lv16 = "16_level";
    string lv17 = "17_level";
    string lv18 = "18_level";
    string lv19 = "19_level";
    string lv20 = "20_level";

    /// <summary>
    /// Uses the active scene's name to choose one Level method; the names differ, so at most one
    /// branch runs. Update reads Blub_text and Health_text, which only forAllLevels assigns, so
    /// this component depends on the scene having one of the twenty names.
    /// </summary>
    void Awake()
    {
        // Keeps the particle system idle until go plays it on a pass.
        ps.Stop();
        ballControl = GameObject.FindGameObjectWithTag("BallControl");
        if (SceneManager.GetActiveScene().name == lv1)
        {
            Level1();
        }
        else if (SceneManager.GetActiveScene().name == lv2)
        {
            Level2();
        }
        else if (SceneManager.GetActiveScene().name == lv3)
        {
            Level3();
        }
        else if(SceneManager.GetActiveScene().name == lv4)
        {
            Level4();
        }
        else if (SceneManager.GetActiveScene().name == lv5)
        { 
            Level5();
        }
        else if (SceneManager.GetActiveScene().name == lv6)
        {
            Level6();
        }
        else if(SceneManager.GetActiveScene().name == lv7)
        {
            Level7();
        }
        else if(SceneManager.GetActiveScene().name == lv8)
        {
            Level8();
        }
        else if(SceneManager.GetActiveScene().name == lv9)
        {
            Level9();
        }
        else if(SceneManager.GetActiveScene().name == lv10)
        {
            Level10();
        }
        else if(SceneManager.GetActiveScene().name == lv11)
        {
            Level11();
        }
        else if(SceneManager.GetActiveScene().name == lv12)
        {
            Level12();
        }
        else if(SceneManager.GetActiveScene().name == lv13)
        {
            Level13();
        }
        else if(SceneManager.GetActiveScene().name == lv14)
        {
            Level14();
        }
        else if(SceneManager.GetActiveScene().name == lv15)
        {
            Level15();
        }
        else if(SceneManager.GetActiveScene().name == lv16)
        {
            Level16();
        }
        else if(SceneManager.GetActiveScene().name == lv17)
        {
            Level17();
        }
        else if(SceneManager.GetActiveScene().name == lv18)
        {
            Level18();
        }
        else if(SceneManager.GetActiveScene().name == lv19)
        {
            Level19();
        }
        else if(SceneManager.GetActiveScene().name == lv20)
        {
            Level20();
        }
    }

    void Start()
    {
        // These are looked up in Start, after Awake may already have started a countdown. The
        // countdowns only touch sourcePlayer after at least 68 seconds, so it is set by then.
        PlaySound = GameObject.FindGameObjectWithTag("Audio").GetComponent<AudioSource>();
        sourcePlayer = GameObject.FindGameObjectWithTag("Audio1").GetComponent<AudioSource>();
    }

    // Update is called once per frame
    void Update()
    {
        // float.Parse throws on text that is not a number, so anything writing these texts must
        // keep them numeric. Both checks below run every frame, so their effects repeat for as
        // long as their conditions hold.
        newBlub = float.Parse(Blub_text.text);
        newHealth = float.Parse(Health_text.text);
        levelFailed();
        LevelPassed();

    }

    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.CompareTag("Ball"))
        {
            // Reaching the exit ends a timed level's countdown.
            StopAllCoroutines();
            // Each branch plays the sting, stores 1 under the key LevelN in PlayerPrefs and starts
            // go. The order of the first two calls differs between branches without effect, and
            // because the scene names are distinct, at most one branch matches.
            if (SceneManager.GetActiveScene().name == lv1)
            {
                PlayWIn();
                PlayerPrefs.SetInt("Level1", 1);
                StartCoroutine("go");

            }


            if (SceneManager.GetActiveScene().name == lv2)
            {
                PlayWIn();
                PlayerPrefs.SetInt("Level2", 1);
                StartCoroutine("go");


            }


            if (SceneManager.GetActiveScene().name == lv3)
            {
                PlayerPrefs.SetInt("Level3", 1);
                PlayWIn();

                StartCoroutine("go");


            }


            if (SceneManager.GetActiveScene().name == lv4)
            {
                PlayerPrefs.SetInt("Level4", 1);
                PlayWIn();
                StartCoroutine("go");
            }

            if (SceneManager.GetActiveScene().name == lv5)
            {
                PlayWIn();
                PlayerPrefs.SetInt("Level5", 1);
                StartCoroutine("go");


            }


            if (SceneManager.GetActiveScene().name == lv6)
            {
                PlayerPrefs.SetInt("Level6", 1);
                PlayWIn();

                StartCoroutine("go");


            }


            if (SceneManager.GetActiveScene().name == lv7)
            {
                PlayWIn();
                PlayerPrefs.SetInt("Level7", 1);
                Debug.Log("with the Exit");



                StartCoroutine("go");


            }


            if (SceneManager.GetActiveScene().name == lv8)
            {
                PlayerPrefs.SetInt("Level8", 1);
                PlayWIn();
                StartCoroutine("go");
            }


            if (SceneManager.GetActiveScene().name == lv9)
            {
                PlayerPrefs.SetInt("Level9", 1);
                PlayWIn();

                StartCoroutine("go");

            }


            if (SceneManager.GetActiveScene().name == lv10)
            {
                PlayWIn();
                PlayerPrefs.SetInt("Level10", 1);
                StartCoroutine("go");
            }

            if (SceneManager.GetActiveScene().name == lv11)
            {
                PlayWIn();
                PlayerPrefs.SetInt("Level11", 1);
                StartCoroutine("go");
            }

            if (SceneManager.GetActiveScene().name == lv12)
            {
                PlayWIn();
                PlayerPrefs.SetInt("Level12", 1);
                StartCoroutine("go");
            }

            if (SceneManager.GetActiveScene().name == lv13)
            {
                PlayWIn();
                PlayerPrefs.SetInt("Level13", 1);
                StartCoroutine("go");
            }

            if (SceneManager.GetActiveScene().name == lv14)
            {
                PlayWIn();
                PlayerPrefs.SetInt("Level14", 1);
                StartCoroutine("go");
            }

            if (SceneManager.GetActiveScene().name == lv15)
            {
                PlayWIn();
                PlayerPrefs.SetInt("Level15", 1);
                StartCoroutine("go");
            }

            if (SceneManager.GetActiveScene().name == lv16)
            {
                PlayWIn();
                PlayerPrefs.SetInt("Level16", 1);
                StartCoroutine("go");
            }

            if (SceneManager.GetActiveScene().name == lv17)
            {

                PlayWIn();
                PlayerPrefs.SetInt("Level17", 1);
                StartCoroutine("go");
            }

            if (SceneManager.GetActiveScene().name == lv18)
            {

                PlayWIn();
                PlayerPrefs.SetInt("Level18", 1);
                StartCoroutine("go");
            }

            if (SceneManager.GetActiveScene().name == lv19)
            {

                PlayWIn();
                PlayerPrefs.SetInt("Level19", 1);
                StartCoroutine("go");
            }

            if (SceneManager.GetActiveScene().name == lv20)
            {

                PlayWIn();
                PlayerPrefs.SetInt("Level20", 1);
                StartCoroutine("go");
            }



        }
    }

    /// <summary>
    /// Adds 0.02 to nu on each call and returns the new total; three calls from zero give about
    /// 0.06, subject to float rounding.
    /// </summary>
    float adding()
    {
        float step = 0.02f;
        nu = nu + step;
        return nu;
    }

    /// <summary>
    /// Resets Time.timeScale to 1 before starting changeScene, because WaitForSeconds counts scaled
    /// time and would never finish while the scale is 0, which is where delay leaves it.
    /// </summary>
    public void failedWatchVideoNo()
    {
        Time.timeScale = 1;
        StartCoroutine("changeScene");
        
    }
    /// <summary>
    /// Hides the ball controls, shows the loading image after half a second and requests build
    /// index 1 five seconds later, 5.5 seconds in all.
    /// </summary>
    IEnumerator changeScene()
    {
        ballControl.SetActive(false);
        yield return new WaitForSeconds(0.5f);
        Loading_Image.SetActive(true);
        yield return new WaitForSeconds(5.0f);
        SceneManager.LoadSceneAsync(1);

        yield break;
    }


    /// <summary>
    /// Pass sequence: it shows the pass panel and its animation, starts the particles after 0.5 s
    /// and hides the panel 3 s later. It then shows the loading image 0.5 s after that and requests
    /// build index 1 after 5 s more, about 9 s from the trigger. Like changeScene, its waits use
    /// scaled time.
    /// </summary>
    IEnumerator go()
    {
        ballControl.SetActive(false);
        LevelFailBackground.SetActive(true);
        LevelPass.SetActive(true);
        LevelPass.GetComponent<Animator>().Play("LevelPassed");
        yield return new WaitForSeconds(0.5f);
        ps.Play();
        yield return new WaitForSeconds(3.0f);
        LevelPass.SetActive(false);
        yield return new WaitForSeconds(0.5f);
        Loading_Image.SetActive(true);
        yield return new WaitForSeconds(5.0f);
        SceneManager.LoadSceneAsync(1);



    }


    void isLoading()
    { SceneManager.LoadSceneAsync(1); }




    /// <summary>
    /// Opens the gate once the parsed blub count is exactly 0. Levels 5, 10, 15 and 20 start with
    /// Blub at 0, so their gate opens on the first frame. The check runs each frame, so GateOpen is
    /// played again on every frame while the count stays 0.
    /// </summary>
    void LevelPassed()
    {
        if (newBlub == 0.0f)
        {
            exitClose.SetActive(false);
            exitOpen.SetActive(true);
            anim.Play("GateOpen");
        }
    }

    /// <summary>
    /// Sets the sting clip and plays it on the Audio source, exactly as PlayWIn does.
    /// </summary>
    void OpenGate()
    {
        PlaySound.clip = sting;
        PlaySound.Play();
    }

    void PlayWIn()
    {
        PlaySound.clip = sting;
        PlaySound.Play();
    }

    /// <summary>
    /// Fires when health is at or below 0; on level 1, for example, that is once the health text
    /// drops from its starting 2 to 0. Turning off gravity and the controls freezes play, and the
    /// fail panel and its LevelFailed animation are set again on each frame while the condition
    /// holds.
    /// </summary>
    void levelFailed()
    {
        if (newHealth <= 0.0f)
        {


            ball.GetComponent<Rigidbody>().useGravity = false;
            ballControl.SetActive(false);
            LevelFail.SetActive(true);
            ball.SetActive(true);
            LevelFailBackground.SetActive(true);
            LevelFail.GetComponent<Animator>().Play("LevelFailed");
        }
    }

    /// <summary>
    /// Sets Time.timeScale to 0 after two seconds of scaled time. From then on, waits on scaled
    /// time stall until something restores the scale, as failedWatchVideoNo does.
    /// </summary>
    IEnumerator delay()
    {
        yield return new WaitForSeconds(2.0f);
        Time.timeScale = 0;
    }

    /// <summary>
    /// Countdown for level 5: after 4 s it clears the level label and shows the clock, then fails
    /// the level 64 s later, 68 s after Awake. The failure steps match levelFailed, with a sound
    /// added on sourcePlayer.
    /// </summary>
    IEnumerator level5()
    {
        yield return new WaitForSeconds(4.0f);
        LevelNumber.text = string.Empty;
        clock.SetActive(true);
        Clock_hand.SetActive(true);
        Clock_hand.GetComponent<Animator>().Play("Clock_Hand");
        // OnTriggerEnter stops this coroutine when the ball reaches the exit.
        yield return new WaitForSeconds(64.0f);
        sourcePlayer.Play();
        ball.GetComponent<Rigidbody>().useGravity = false;
        ballControl.SetActive(false);
        LevelFail.SetActive(true);
        LevelFailBackground.SetActive(true);
        LevelFail.GetComponent<Animator>().Play("LevelFailed");
    }

    /// <summary>
    /// Same countdown as level5 with the Clock10 animation, failing 68 s after Awake.
    /// </summary>
    IEnumerator level10()
    {
        yield return new WaitForSeconds(4.0f);
        LevelNumber.text = string.Empty;
        clock.SetActive(true);
        Clock_hand.SetActive(true);
        Clock_hand.GetComponent<Animator>().Play("Clock10");
        yield return new WaitForSeconds(64.0f);
        sourcePlayer.Play();
        ball.GetComponent<Rigidbody>().useGravity = false;
        ballControl.SetActive(false);
        LevelFail.SetActive(true);
        LevelFailBackground.SetActive(true);
        LevelFail.GetComponent<Animator>().Play("LevelFailed");
    }

    /// <summary>
    /// Same countdown with the Clock15 animation and a 137 s wait, failing 141 s after Awake.
    /// </summary>
    IEnumerator level15()
    {
        yield return new WaitForSeconds(4.0f);
        LevelNumber.text = string.Empty;
        clock.SetActive(true);
        Clock_hand.SetActive(true);
        Clock_hand.GetComponent<Animator>().Play("Clock15");
        yield return new WaitForSeconds(137.0f);
        sourcePlayer.Play();
        ball.GetComponent<Rigidbody>().useGravity = false;
        ballControl.SetActive(false);
        LevelFail.SetActive(true);
        LevelFailBackground.SetActive(true);
        LevelFail.GetComponent<Animator>().Play("LevelFailed");
    }
    /// <summary>
    /// Same countdown with the Clock20 animation and a 132 s wait, failing 136 s after Awake.
    /// </summary>
    IEnumerator level20()
    {
        yield return new WaitForSeconds(4.0f);
        LevelNumber.text = string.Empty;
        clock.SetActive(true);
        Clock_hand.SetActive(true);
        Clock_hand.GetComponent<Animator>().Play("Clock20");
        yield return new WaitForSeconds(132.0f);
        sourcePlayer.Play();
        ball.GetComponent<Rigidbody>().useGravity = false;
        ballControl.SetActive(false);
        LevelFail.SetActive(true);
        LevelFailBackground.SetActive(true);
        LevelFail.GetComponent<Animator>().Play("LevelFailed");
    }







    /// <summary>
    /// Each LevelN sets Health and Blub before forAllLevels writes them into the HUD. It sets the
    /// level label only afterwards, because forAllLevels is what finds LevelNumber. Level 1 starts
    /// with health 2 and five blubs, so the HUD shows 2 and 5.
    /// </summary>
    void Level1()
    {
        Health = 2;

        Blub = 5;

        forAllLevels();



        LevelNumber.text = "1";
    }

    void Level2()
    {
        Health = 4;

        Blub = 11;
        forAllLevels();

        LevelNumber.text = "2";

    }




    void Level3()
    {
        Health = 4;
        Blub = 16;
        forAllLevels();

        LevelNumber.text = "3";
    }

    void Level4()
    {
        Health = 3;
        Blub = 20;
        forAllLevels();
        LevelNumber.text = "4";
    }


    /// <summary>
    /// Timed level: with health 1 and no blubs, the gate is open at once and the clock coroutine
    /// sets the limit. Levels 10, 15 and 20 follow the same pattern, level 15 with health 3.
    /// </summary>
    void Level5()
    {
        Health = 1;
        Blub = 0;
        forAllLevels();
        LevelNumber.text = "5";
        StartCoroutine("level5");
    }

    void Level6()
    {
        Health = 4;

        Blub = 20;

        forAllLevels();

        LevelNumber.text = "6";
    }



    void Level7()
    {
        Health = 4;

        Blub = 18;
        forAllLevels();



        LevelNumber.text = "7";

    }




    void Level8()
    {

        Health = 4;

        Blub = 14;

        forAllLevels();




        LevelNumber.text = "8";



    }




    void Level9()
    {
        Health = 4;

        Blub = 18;

        forAllLevels();


        LevelNumber.text = "9";




    }



    void Level10()
    {
        Health = 1;

        Blub = 0;
        forAllLevels();



        LevelNumber.text = "10";
        StartCoroutine("level10");
    }

    void Level11()
    {
        Health = 4;

        Blub = 20;

        forAllLevels();


        LevelNumber.text = "11";
    }


    void Level12()
    {
        Health = 4;

        Blub = 20;
        forAllLevels();

        LevelNumber.text = "12";
    }


    void Level13()
    {
        Health = 4;

        Blub = 20;
        forAllLevels();

        LevelNumber.text = "13";
    }


    void Level14()
    {
        Health = 4;

        Blub = 16;
        forAllLevels();
        LevelNumber.text = "14";

    }


    void Level15()
    {
        Health = 3;

        Blub = 0;
        forAllLevels();

        LevelNumber.text = "15";

        StartCoroutine("level15");
    }

    void Level16()
    {
        Health = 4;

        Blub = 20;
        forAllLevels();

        LevelNumber.text = "16";
    }

    void Level17()
    {
        Health = 4;

        Blub = 17;
        forAllLevels();

        LevelNumber.text = "17";
    }

    void Level18()
    {
        Health = 4;

        Blub = 17;
        forAllLevels();


        LevelNumber.text = "18";
    }


    void Level19()
    {
        Health = 4;

        Blub = 18;
        forAllLevels();

        LevelNumber.text = "19";
    }


    void Level20()
    {
        Health = 1;

        Blub = 0;
        forAllLevels();
        LevelNumber.text = "20";
        StartCoroutine("level20");
    }

    /// <summary>
    /// Finds the HUD texts, the ball and the gate by tag, then writes the level's starting values
    /// into the texts that Update parses back each frame. FindGameObjectWithTag returns null when
    /// no object has the tag, so every tag used here must exist in the scene.
    /// </summary>
    void forAllLevels()
    {
        LevelNumber = GameObject.FindGameObjectWithTag("LevelID").GetComponent<Text>();
        ball = GameObject.FindGameObjectWithTag("Ball");
        anim = GameObject.FindGameObjectWithTag("Gate").GetComponent<Animator>();
        Blub_text = GameObject.FindGameObjectWithTag("BlubText").GetComponent<Text>();
        Health_text = GameObject.FindGameObjectWithTag("HealthText").GetComponent<Text>();
        Blub_text.text = Blub.ToString();
        Health_text.text = Health.ToString();

    }

}
