/*
 * Drives a level-select map. On load it reads saved per-level progress from PlayerPrefs, picks the
 * camera's starting target, unlocks level icons and buttons, and plays player animations and a
 * particle effect. Awake adds each "LevelN" value to its "stageNOpen" flag. A sum of 3 jumps
 * straight to the unlocked layout. Start handles a sum of 1: it shows an ad, writes stageNOpen = 2
 * and starts a timed coroutine that animates the player and opens the play dialog. Update then
 * moves desiredPosition, the target that Awake and Start seed, by swipes within x/z bounds and
 * eases the camera toward it.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.Advertisements;
using UnityEngine.UI;


public class swipeControl : MonoBehaviour
{
	/// <summary>
	/// Inclusive bounds that Update clamps desiredPosition.x into after the left/right swipes are
	/// applied, so the camera target can't leave the map sideways.
	/// </summary>
	public float xMax;           //Max on x axis
	public float xMin;           //Min on x axis
	/// <summary>
	/// Bounds for desiredPosition.z, applied the same way after up/down swipes move the target
	/// along Vector3.forward and Vector3.back.
	/// </summary>
	public float zMax;
	public float zMin; 
	/// <summary>
	/// Dialog object that each waitingTime coroutine except the last one activates at the end of
	/// its timeline, then starts on its "playDialog" animator state.
	/// </summary>
	public GameObject playDialog;
	/// <summary>
	/// Subtracted from a CamPoints position, so it raises y by 2.5: a point at (4, 0, 10) becomes
	/// (4, 2.5, 10).
	/// </summary>
	private Vector3 offset = new Vector3 (0f, -2.5f, 0f);
	/// <summary>
	/// Label that shows a level number; Awake writes it for levels 1 to 5 and the coroutines write
	/// it just before the dialog opens.
	/// </summary>
	public Text LevelNumber;
	/// <summary>
	/// Per-level sum of the saved LevelN value and the stageNOpen flag, filled in Awake. Awake acts
	/// on 3, Start acts on 1 (and on 0 for level 1 only); any other sum matches no branch.
	/// </summary>
	int lv1;
	int lv2;
	int lv3;
	int lv4;
	int lv5;
	int lv6;
	int lv7;
	int lv8;
	int lv9;
	int lv10;
	int lv11;
	int lv12;
	int lv13;
	int lv14;
	int lv15;
	int lv16;
	int lv17;
	int lv18;
	int lv19;
	int lv20;
	/// <summary>
	/// Raw stageNOpen flags read in Awake; they matter only through the sums above, and Start
	/// writes 2 to the stored flag when it handles a sum of 1.
	/// </summary>
	int lv1check;
	int lv2check;
	int lv3check;
	int lv4check;
	int lv5check;
	int lv6check;
	int lv7check;
	int lv8check;
	int lv9check;
	int lv10check;
	int lv11check;
	int lv12check;
	int lv13check;
	int lv14check;
	int lv15check;
	int lv16check;
	int lv17check;
	int lv18check;
	int lv19check;
	int lv20check;

	/// <summary>
	/// Polled every frame in Update; each of its SwipeLeft/Right/Up/Down flags that is true shifts
	/// the camera target one unit in that frame.
	/// </summary>
	public Swipe SwipeControl;
	/// <summary>
	/// The Transform that Update moves. Awake and Start position this component's own transform
	/// instead, and desiredPosition is what carries that position over to the camera.
	/// </summary>
	public Transform camera;
	/// <summary>
	/// Anchors for groups of levels: level 1 uses 0, levels 2–4 use 1, 5–10 use 3, 11–13 use 4,
	/// 14–15 use 5, 16–18 use 6 and 19–20 use 7. At least eight entries are needed, or the matching
	/// branch throws IndexOutOfRangeException.
	/// </summary>
	public Transform[] CamPoints;
	/// <summary>
	/// Parallel to Icons: entry i is made interactable together with Icons[i]. The loops reach
	/// index 19, so both arrays need 20 entries once the late levels are reached.
	/// </summary>
	public Button[] button;
	public GameObject[] Icons;
	/// <summary>
	/// Camera target, seeded from a CamPoints anchor in Awake or Start and then changed only by
	/// Update's swipes and clamping.
	/// </summary>
	Vector3 desiredPosition;
	private float smoothSpeed = 0.0099f;
	/// <summary>
	/// Its ParticleSystem is played directly from Awake for levels 6 and up, and after delays in
	/// the particles and waitingTime coroutines.
	/// </summary>
	public GameObject particle;
	/// <summary>
	/// Its Animator receives the "transformN" states from Awake and the "Position_N" states from
	/// the coroutines, so both names must exist in its controller.
	/// </summary>
	public Transform playerbody;
	public int lv1out;
	// Use this for initialization
	void Awake ()
	{

		// PlayerPrefs.GetInt returns 0 for a missing key, so on a fresh install every level sums
		// to 0 and only Start's lv1 == 0 branch runs.
		lv1 = PlayerPrefs.GetInt ("Level1");
		lv2 = PlayerPrefs.GetInt ("Level2");
		lv3 = PlayerPrefs.GetInt ("Level3");
		lv4 = PlayerPrefs.GetInt ("Level4");
		lv5 = PlayerPrefs.GetInt ("Level5");
		lv6 = PlayerPrefs.GetInt ("Level6");
		lv7 = PlayerPrefs.GetInt ("Level7");
		lv8 = PlayerPrefs.GetInt ("Level8");
		lv9 = PlayerPrefs.GetInt ("Level9");
		lv10 = PlayerPrefs.GetInt ("Level10");
		lv11 = PlayerPrefs.GetInt ("Level11");
		lv12 = PlayerPrefs.GetInt ("Level12");
		lv13 = PlayerPrefs.GetInt ("Level13");
		lv14 = PlayerPrefs.GetInt ("Level14");
		lv15 = PlayerPrefs.GetInt ("Level15");
		lv16 = PlayerPrefs.GetInt ("Level16");
		lv17 = PlayerPrefs.GetInt ("Level17");
		lv18 = PlayerPrefs.GetInt ("Level18");
		lv19 = PlayerPrefs.GetInt ("Level19");
		lv20 = PlayerPrefs.GetInt ("Level20");
		// Example: Level1 = 1 and stage1Open = 0 give lv1 = 1, which Start handles. Start then
		// stores stage1Open = 2, so the next load gives 1 + 2 = 3, which the branches below
		// handle.
		lv1check = PlayerPrefs.GetInt ("stage1Open");
		lv1 = lv1 + lv1check;
		lv2check = PlayerPrefs.GetInt ("stage2Open");
		lv2 = lv2 + lv2check;
		lv3check = PlayerPrefs.GetInt ("stage3Open");
		lv3 = lv3 + lv3check;
		lv4check = PlayerPrefs.GetInt ("stage4Open");
		lv4 = lv4 + lv4check;
		lv5check = PlayerPrefs.GetInt ("stage5Open");
		lv5 = lv5 + lv5check;
		lv6check = PlayerPrefs.GetInt ("stage6Open");
		lv6 = lv6 + lv6check;
		lv7check = PlayerPrefs.GetInt ("stage7Open");
		lv7 = lv7 + lv7check;
		lv8check = PlayerPrefs.GetInt ("stage8Open");
		lv8 = lv8 + lv8check;
		lv9check = PlayerPrefs.GetInt ("stage9Open");
		lv9 = lv9 + lv9check;
		lv10check = PlayerPrefs.GetInt ("stage10Open");
		lv10 = lv10 + lv10check;
		lv11check = PlayerPrefs.GetInt ("stage11Open");
		lv11 = lv11 + lv11check;
		lv12check = PlayerPrefs.GetInt ("stage12Open");
		lv12 = lv12 + lv12check;
		lv13check = PlayerPrefs.GetInt ("stage13Open");
		lv13 = lv13 + lv13check;
		lv14check = PlayerPrefs.GetInt ("stage14Open");
		lv14 = lv14 + lv14check;
		lv15check = PlayerPrefs.GetInt ("stage15Open");
		lv15 = lv15 + lv15check;
		lv16check = PlayerPrefs.GetInt ("stage16Open");
		lv16 = lv16 + lv16check;
		lv17check = PlayerPrefs.GetInt ("stage17Open");
		lv17 = lv17 + lv17check;
		lv18check = PlayerPrefs.GetInt ("stage18Open");
		lv18 = lv18 + lv18check;
		lv19check = PlayerPrefs.GetInt ("stage19Open");
		lv19 = lv19 + lv19check;
		lv20check = PlayerPrefs.GetInt ("stage20Open");
		lv20 = lv20 + lv20check;
        // These twenty checks are independent ifs run in order. When several levels sum to 3,
        // every matching block runs and the last one leaves the final position and icon state. The
        // block for level N unlocks N + 1 icons and plays "transform(N+1)".
        if (lv1 == 3)
        {
            // Syncing desiredPosition to the new spot makes Update ease the camera toward this
            // anchor rather than toward the default zero vector.
            transform.position = CamPoints[0].transform.position - offset;
            desiredPosition = transform.position;
            for (int i = 0; i < 2; i++)
            {
                Icons[i].SetActive(true);
                button[i].GetComponent<Button>().interactable = true;
            }
            transforing(2);
            // Delayed rather than immediate: the particles coroutine waits 4 seconds before it
            // plays the effect.
            StartCoroutine(particles());
            LevelNumber.text = "2";





        }
        // Levels 2 to 4 share CamPoints[1]; only the icon count, the animation number and the
        // label differ between them.
        if (lv2 == 3)
        {
            transform.position = CamPoints[1].transform.position - offset;
            desiredPosition = transform.position;
            for (int i = 0; i < 3; i++)
            {
                Icons[i].SetActive(true);
                button[i].GetComponent<Button>().interactable = true;

            }
            Debug.Log("lv2 " + lv2);
            transforing(3);
            StartCoroutine(particles());
            LevelNumber.text = "3";





        }
        if (lv3 == 3)
        {
            transform.position = CamPoints[1].transform.position - offset;
            desiredPosition = transform.position;
            for (int i = 0; i < 4; i++)
            {
                Icons[i].SetActive(true);
                button[i].GetComponent<Button>().interactable = true;

            }
            transforing(4);
            StartCoroutine(particles());
            LevelNumber.text = "4";





        }
        if (lv4 == 3)
        {
            transform.position = CamPoints[1].transform.position - offset;
            desiredPosition = transform.position;

            for (int i = 0; i < 5; i++)
            {
                Icons[i].SetActive(true);
                button[i].GetComponent<Button>().interactable = true;

            }
            transforing(5);
            StartCoroutine(particles());
            LevelNumber.text = "5";


        }
        // Levels 5 to 10 all anchor at CamPoints[3].
        if (lv5 == 3)
        {
            transform.position = CamPoints[3].transform.position - offset;
            desiredPosition = transform.position;
            for (int i = 0; i < 6; i++)
            {
                Icons[i].SetActive(true);
                button[i].GetComponent<Button>().interactable = true;

            }
            transforing(6);
            StartCoroutine(particles());
            LevelNumber.text = "6";



        }
        if (lv6 == 3)
        {
            transform.position = CamPoints[3].transform.position - offset;
            desiredPosition = transform.position;

            for (int i = 0; i < 7; i++)
            {
                Icons[i].SetActive(true);
                button[i].GetComponent<Button>().interactable = true;

            }
            transforing(7);
            // From level 6 on, the effect plays at once, with no coroutine, and LevelNumber is not
            // written in these branches.
            particle.GetComponent<ParticleSystem>().Play();
        }
        if (lv7 == 3)
        {
            transform.position = CamPoints[3].transform.position - offset;
            desiredPosition = transform.position;

            for (int i = 0; i < 8; i++)
            {
                Icons[i].SetActive(true);
                button[i].GetComponent<Button>().interactable = true;

            }
            transforing(8);
            particle.GetComponent<ParticleSystem>().Play();
        }
        if (lv8 == 3)
        {
            transform.position = CamPoints[3].transform.position - offset;
            desiredPosition = transform.position;

            for (int i = 0; i < 9; i++)
            {
                Icons[i].SetActive(true);
                button[i].GetComponent<Button>().interactable = true;

            }
            transforing(9);
            particle.GetComponent<ParticleSystem>().Play();
        }
        if (lv9 == 3)
        {
            transform.position = CamPoints[3].transform.position - offset;
            desiredPosition = transform.position;

            for (int i = 0; i < 10; i++)
            {
                Icons[i].SetActive(true);
                button[i].GetComponent<Button>().interactable = true;

            }
            transforing(10);
            particle.GetComponent<ParticleSystem>().Play();
        }
        if (lv10 == 3)
        {
            transform.position = CamPoints[3].transform.position - offset;
            desiredPosition = transform.position;

            for (int i = 0; i < 11; i++)
            {
                Icons[i].SetActive(true);
                button[i].GetComponent<Button>().interactable = true;

            }
            transforing(11);
            particle.GetComponent<ParticleSystem>().Play();
        }
        // Levels 11 to 13 anchor at CamPoints[4], 14 and 15 at CamPoints[5], and 16 to 18 at
        // CamPoints[6].
        if (lv11 == 3)
        {
            transform.position = CamPoints[4].transform.position - offset;
            desiredPosition = transform.position;

            for (int i = 0; i < 12; i++)
            {
                Icons[i].SetActive(true);
                button[i].GetComponent<Button>().interactable = true;

            }
            transforing(12);
            particle.GetComponent<ParticleSystem>().Play();
        }
        if (lv12 == 3)
        {
            transform.position = CamPoints[4].transform.position - offset;
            desiredPosition = transform.position;

            for (int i = 0; i < 13; i++)
            {
                Icons[i].SetActive(true);
                button[i].GetComponent<Button>().interactable = true;

            }
            transforing(13);
            particle.GetComponent<ParticleSystem>().Play();
        }
        if (lv13 == 3)
        {
            transform.position = CamPoints[4].transform.position - offset;
            desiredPosition = transform.position;

            for (int i = 0; i < 14; i++)
            {
                Icons[i].SetActive(true);
                button[i].GetComponent<Button>().interactable = true;

            }
            transforing(14);
            particle.GetComponent<ParticleSystem>().Play();
        }
        if (lv14 == 3)
        {
            transform.position = CamPoints[5].transform.position - offset;
            desiredPosition = transform.position;

            for (int i = 0; i < 15; i++)
            {
                Icons[i].SetActive(true);
                button[i].GetComponent<Button>().interactable = true;

            }
            transforing(15);
            particle.GetComponent<ParticleSystem>().Play();
        }
        if (lv15 == 3)
        {
            transform.position = CamPoints[5].transform.position - offset;
            desiredPosition = transform.position;

            for (int i = 0; i < 16; i++)
            {
                Icons[i].SetActive(true);
                button[i].GetComponent<Button>().interactable = true;

            }
            transforing(16);
            particle.GetComponent<ParticleSystem>().Play();
        }
        if (lv16 == 3)
        {
            transform.position = CamPoints[6].transform.position - offset;
            desiredPosition = transform.position;

            for (int i = 0; i < 17; i++)
            {
                Icons[i].SetActive(true);
                button[i].GetComponent<Button>().interactable = true;

            }
            transforing(17);
            particle.GetComponent<ParticleSystem>().Play();
        }
        if (lv17 == 3)
        {
            transform.position = CamPoints[6].transform.position - offset;
            desiredPosition = transform.position;

            for (int i = 0; i < 18; i++)
            {
                Icons[i].SetActive(true);
                button[i].GetComponent<Button>().interactable = true;

            }
            transforing(18);
            particle.GetComponent<ParticleSystem>().Play();
        }
        if (lv18 == 3)
        {
            transform.position = CamPoints[6].transform.position - offset;
            desiredPosition = transform.position;

            for (int i = 0; i < 19; i++)
            {
                Icons[i].SetActive(true);
                button[i].GetComponent<Button>().interactable = true;

            }
            transforing(19);
            particle.GetComponent<ParticleSystem>().Play();
        }
        if (lv19 == 3)
        {
            transform.position = CamPoints[7].transform.position - offset;
            desiredPosition = transform.position;

            for (int i = 0; i < 20; i++)
            {
                Icons[i].SetActive(true);
                button[i].GetComponent<Button>().interactable = true;

            }
            transforing(20);
            particle.GetComponent<ParticleSystem>().Play();
        }
        // Level 20 repeats level 19's layout: the same CamPoints[7], 20 icons and "transform20".
        if (lv20 == 3)
        {
            transform.position = CamPoints[7].transform.position - offset;
            desiredPosition = transform.position;

            for (int i = 0; i < 20; i++)
            {
                Icons[i].SetActive(true);
                button[i].GetComponent<Button>().interactable = true;

            }
            transforing(20);
            particle.GetComponent<ParticleSystem>().Play();
        }

    }
    /// <summary>
    /// Runs after Awake, so the lvN sums are already set. Like Awake, the checks are independent
    /// ifs, and each lvN == 1 branch plays the ad, unlock and coroutine sequence for level N.
    /// </summary>
    void Start(){
    	// Fresh progress: only the camera anchor is set, and no icon or button is unlocked here.
    	if (lv1 == 0) {

			transform.position = CamPoints [0].transform.position - offset;
			desiredPosition = transform.position;



		}
		if (lv1 == 1) {
			transform.position = CamPoints [0].transform.position - offset;
			desiredPosition = transform.position;

			// Writing stageNOpen = 2 makes the next load sum to 3 (while LevelN stays 1), so this
			// ad-and-animation path runs once per level and later loads take Awake's branch.
			Advertisement.Show ();
			PlayerPrefs.SetInt ("stage1Open", 2);
			// Started by string name; a coroutine started by name can be stopped by the same name,
			// which waitingTime3 does with StopCoroutine("waitingTime2").
			StartCoroutine ("waitingTime2");
			// Only the first two icons and buttons are enabled. The other iterations of the loop do
			// nothing.
			for (int i = 0; i < 20; i++) {
				if (i < 2) {

					Icons [i].SetActive (true);
					button [i].GetComponent<Button>().interactable = true;
				}

			}

		}
		// Same sequence as level 1 with three icons. Here the coroutine is started before the flag
		// is written, which changes nothing because both happen in the same frame.
		if (lv2 == 1) {
			Advertisement.Show ();
			StartCoroutine ("waitingTime3");
			PlayerPrefs.SetInt ("stage2Open", 2);
			transform.position = CamPoints [1].transform.position - offset;
			desiredPosition = transform.position;
			for (int i = 0; i < 3; i++) {
				Icons [i].SetActive (true);
				button [i].GetComponent<Button>().interactable = true;

			}

		}
		if (lv3 == 1) {
			Advertisement.Show ();
			StartCoroutine ("waitingTime4");
			PlayerPrefs.SetInt ("stage3Open", 2);
			transform.position = CamPoints [1].transform.position - offset;
			desiredPosition = transform.position;

			for (int i = 0; i < 4; i++) {
				Icons [i].SetActive (true);
				button [i].GetComponent<Button>().interactable = true;

			}


		}
		if (lv4 == 1) {
			Advertisement.Show ();
			StartCoroutine ("waitingTime5");
			PlayerPrefs.SetInt ("stage4Open", 2);
			transform.position = CamPoints [1].transform.position - offset;
			desiredPosition = transform.position;

			for (int i = 0; i < 5; i++) {
				Icons [i].SetActive (true);
				button [i].GetComponent<Button>().interactable = true;

			}


		}
		// From level 5 on, the coroutines follow a 4 s, 4 s, 2 s timeline, so the dialog opens
		// about 10 seconds after Start.
		if (lv5 == 1) {
			Advertisement.Show ();
			StartCoroutine ("waitingTime6");
			PlayerPrefs.SetInt ("stage5Open", 2);
			transform.position = CamPoints [3].transform.position - offset;
			desiredPosition = transform.position;
			for (int i = 0; i < 6; i++) {
				Icons [i].SetActive (true);
				button [i].GetComponent<Button>().interactable = true;

			}


		}
		if (lv6 == 1) {
			Advertisement.Show ();
			StartCoroutine ("waitingTime7");
			PlayerPrefs.SetInt ("stage6Open", 2);
			transform.position = CamPoints [3].transform.position - offset;
			desiredPosition = transform.position;
			for (int i = 0; i < 7; i++) {
				Icons [i].SetActive (true);
				button [i].GetComponent<Button>().interactable = true;

			}


		}
		if (lv7 == 1) {
			Advertisement.Show ();
			StartCoroutine ("waitingTime8");
			PlayerPrefs.SetInt ("stage7Open", 2);
			transform.position = CamPoints [3].transform.position - offset;
			desiredPosition = transform.position;
			for (int i = 0; i < 8; i++) {
				Icons [i].SetActive (true);
				button [i].GetComponent<Button>().interactable = true;

			}


		}
		if (lv8 == 1) {
			Advertisement.Show ();
			StartCoroutine ("waitingTime9");
			PlayerPrefs.SetInt ("stage8Open", 2);
			transform.position = CamPoints [3].transform.position - offset;
			desiredPosition = transform.position;
			for (int i = 0; i < 9; i++) {
				Icons [i].SetActive (true);
				button [i].GetComponent<Button>().interactable = true;

			}


		}
		if (lv9 == 1) {
			Advertisement.Show ();
			StartCoroutine ("waitingTime10");
			PlayerPrefs.SetInt ("stage9Open", 2);
			transform.position = CamPoints [3].transform.position - offset;
			desiredPosition = transform.position;
			for (int i = 0; i < 10; i++) {
				Icons [i].SetActive (true);
				button [i].GetComponent<Button>().interactable = true;

			}


		}
		if (lv10 == 1) {
			Advertisement.Show ();
			StartCoroutine ("waitingTime11");
			PlayerPrefs.SetInt ("stage10Open", 2);
			transform.position = CamPoints [3].transform.position - offset;
			desiredPosition = transform.position;
			for (int i = 0; i < 11; i++) {
				Icons [i].SetActive (true);
				button [i].GetComponent<Button>().interactable = true;

			}


		}
		if (lv11 == 1) {
			Advertisement.Show ();
			StartCoroutine ("waitingTime12");
			PlayerPrefs.SetInt ("stage11Open", 2);
			transform.position = CamPoints [4].transform.position - offset;
			desiredPosition = transform.position;
			for (int i = 0; i < 12; i++) {
				Icons [i].SetActive (true);
				button [i].GetComponent<Button>().interactable = true;

			}


		}
		if (lv12 == 1) {
			Advertisement.Show ();
			StartCoroutine ("waitingTime13");
			PlayerPrefs.SetInt ("stage12Open", 2);
			transform.position = CamPoints [4].transform.position - offset;
			desiredPosition = transform.position;
			for (int i = 0; i < 13; i++) {
				Icons [i].SetActive (true);
				button [i].GetComponent<Button>().interactable = true;

			}


		}
		if (lv13 == 1) {
			Advertisement.Show ();
			StartCoroutine ("waitingTime14");
			PlayerPrefs.SetInt ("stage13Open", 2);
			transform.position = CamPoints [4].transform.position - offset;
			desiredPosition = transform.position;

			for (int i = 0; i < 14; i++) {
				Icons [i].SetActive (true);
				button [i].GetComponent<Button>().interactable = true;

			}


		}
		if (lv14 == 1) {
			Advertisement.Show ();
			StartCoroutine ("waitingTime15");
			PlayerPrefs.SetInt ("stage14Open", 2);
			transform.position = CamPoints [5].transform.position - offset;
			desiredPosition = transform.position;

			for (int i = 0; i < 15; i++) {
				Icons [i].SetActive (true);
				button [i].GetComponent<Button>().interactable = true;

			}


		}
		if (lv15 == 1) {
			Advertisement.Show ();
			StartCoroutine ("waitingTime16");
			PlayerPrefs.SetInt ("stage15Open", 2);
			transform.position = CamPoints [5].transform.position - offset;
			desiredPosition = transform.position;
			for (int i = 0; i < 16; i++) {
				Icons [i].SetActive (true);
				button [i].GetComponent<Button>().interactable = true;

			}


		}
		if (lv16 == 1) {
			Advertisement.Show ();
			StartCoroutine ("waitingTime17");
			PlayerPrefs.SetInt ("stage16Open", 2);
			transform.position = CamPoints [6].transform.position - offset;
			desiredPosition = transform.position;
			for (int i = 0; i < 17; i++) {
				Icons [i].SetActive (true);
				button [i].GetComponent<Button>().interactable = true;

			}


		}
		if (lv17 == 1) {
			Advertisement.Show ();
			StartCoroutine ("waitingTime18");
			PlayerPrefs.SetInt ("stage17Open", 2);
			transform.position = CamPoints [6].transform.position - offset;
			desiredPosition = transform.position;

			for (int i = 0; i < 18; i++) {
				Icons [i].SetActive (true);
				button [i].GetComponent<Button>().interactable = true;

			}

		}
		if (lv18 == 1) {
			Advertisement.Show ();
			StartCoroutine ("waitingTime19");
			PlayerPrefs.SetInt ("stage18Open", 2);
			transform.position = CamPoints [6].transform.position - offset;
			desiredPosition = transform.position;
			for (int i = 0; i < 19; i++) {
				Icons [i].SetActive (true);
				button [i].GetComponent<Button>().interactable = true;

			}


		}
		// Level 19 starts waitingTime20, which labels the dialog "20" and plays "Position_20".
		if (lv19 == 1) {
			Advertisement.Show ();
			StartCoroutine ("waitingTime20");
			PlayerPrefs.SetInt ("stage19Open", 2);
			transform.position = CamPoints [7].transform.position - offset;
			desiredPosition = transform.position;
			for (int i = 0; i < 20; i++) {
				Icons [i].SetActive (true);
				button [i].GetComponent<Button>().interactable = true;

			}

		}
		// Level 20 shows the ad and sets its flag but starts no coroutine and unlocks no icons in
		// this branch; Awake's lv20 == 3 branch unlocks all 20 on the next load.
		if (lv20 == 1) {
			Advertisement.Show ();

			PlayerPrefs.SetInt ("stage20Open", 2);
			transform.position = CamPoints [7].transform.position - offset;
			desiredPosition = transform.position;


		}

	}

	// Update is called once per frame
	void Update ()
	{

			// Each flag adds a world-space unit vector, so a swipe moves the target one unit.
			// Opposite swipes in the same frame cancel.
			if (SwipeControl.SwipeLeft) {
				desiredPosition += Vector3.left;
			}
			if (SwipeControl.SwipeRight) {
				desiredPosition += Vector3.right;
			}
		if (SwipeControl.SwipeUp) {
			desiredPosition += Vector3.forward;
		}
		if (SwipeControl.SwipeDown) {
			desiredPosition += Vector3.back;
		}

		// Clamping after all four additions keeps the target inside the bounds whatever the swipe
		// count. The y value is not clamped and stays as Awake or Start set it.
		desiredPosition.x = Mathf.Clamp (desiredPosition.x, xMin, xMax);
		desiredPosition.z = Mathf.Clamp (desiredPosition.z, zMin, zMax);




	
		// MoveTowards limits each step to 3 units per second and never overshoots. A camera 6
		// units away arrives in about 2 seconds, moving about 0.05 units per frame at 60 fps.
		camera.transform.position = Vector3.MoveTowards (camera.transform.position, desiredPosition,3f*Time.deltaTime);

		

	}
	/// <summary>
	/// Plays the effect after a zero-second wait, then after 2 seconds sets the label to "1" and
	/// opens the dialog.
	/// </summary>
	IEnumerator waitingTime1(){
		
		yield return new WaitForSeconds (0f);
		particle.GetComponent<ParticleSystem> ().Play ();
		yield return new WaitForSeconds (2f);
		LevelNumber.text = "1";
		playDialog.SetActive (true);

		playDialog.GetComponent<Animator>().Play("playDialog");

	}
	/// <summary>
	/// Timeline: wait 4 s, play "Position_2", wait 5 s, stop the player animator's playback and
	/// play the effect, wait 2 s, then label "2" and open the dialog, 11 seconds in total.
	/// </summary>
	IEnumerator waitingTime2(){
		yield return new WaitForSeconds (4f);
		Playertransforing (2);

		yield return new WaitForSeconds (5f);
		playerbody.GetComponent<Animator> ().StopPlayback ();
		// StopCoroutine with a string stops only coroutines that were started with that same
		// string, so this affects waitingTime1 only if it was launched by name.
		StopCoroutine ("waitingTime1");
		particle.GetComponent<ParticleSystem> ().Play ();
		yield return new WaitForSeconds (2f);
		LevelNumber.text = "2";
		playDialog.SetActive (true);

		playDialog.GetComponent<Animator>().Play("playDialog");


	}
	/// <summary>
	/// Unlike waitingTime2, "Position_3" plays at once with no leading wait, so the dialog opens
	/// after 6 seconds.
	/// </summary>
	IEnumerator waitingTime3(){
		Playertransforing (3);

		yield return new WaitForSeconds (4f);
		playerbody.GetComponent<Animator> ().StopPlayback ();
		StopCoroutine ("waitingTime2");
		particle.GetComponent<ParticleSystem> ().Play ();
		yield return new WaitForSeconds (2f);
		LevelNumber.text = "3";
		playDialog.SetActive (true);

		playDialog.GetComponent<Animator>().Play("playDialog");


	}
	/// <summary>
	/// Same 6-second timeline as waitingTime3. It stops a waitingTime3 that was started by name, as
	/// Start does for level 2.
	/// </summary>
	IEnumerator waitingTime4(){
		Playertransforing (4);

		yield return new WaitForSeconds (4f);
		playerbody.GetComponent<Animator> ().StopPlayback ();
		StopCoroutine ("waitingTime3");
		particle.GetComponent<ParticleSystem> ().Play ();
		yield return new WaitForSeconds (2f);
		LevelNumber.text = "4";
		playDialog.SetActive (true);

		playDialog.GetComponent<Animator>().Play("playDialog");


	}
	/// <summary>
	/// No leading skip and no StopCoroutine call from here on: 4 s, then "Position_5", 4 s, then
	/// the effect, 2 s, then the label and dialog.
	/// </summary>
	IEnumerator waitingTime5(){
		yield return new WaitForSeconds (4f);
		Playertransforing (5);

		yield return new WaitForSeconds (4f);
		playerbody.GetComponent<Animator> ().StopPlayback ();
		particle.GetComponent<ParticleSystem> ().Play ();
		yield return new WaitForSeconds (2f);
		LevelNumber.text = "5";
		playDialog.SetActive (true);

		playDialog.GetComponent<Animator>().Play("playDialog");
	}
	IEnumerator waitingTime6(){
		yield return new WaitForSeconds (4f);
		Playertransforing (6);

		yield return new WaitForSeconds (4f);
		playerbody.GetComponent<Animator> ().StopPlayback ();
		particle.GetComponent<ParticleSystem> ().Play ();
		yield return new WaitForSeconds (2f);
		LevelNumber.text = "6";
		playDialog.SetActive (true);

		playDialog.GetComponent<Animator>().Play("playDialog");
	}
	IEnumerator waitingTime7(){
		yield return new WaitForSeconds (4f);
		Playertransforing (7);

		yield return new WaitForSeconds (4f);
		playerbody.GetComponent<Animator> ().StopPlayback ();
		particle.GetComponent<ParticleSystem> ().Play ();
		yield return new WaitForSeconds (2f);
		LevelNumber.text = "7";
		playDialog.SetActive (true);

		playDialog.GetComponent<Animator>().Play("playDialog");
	}
	IEnumerator waitingTime8(){
		yield return new WaitForSeconds (4f);
		Playertransforing (8);

		yield return new WaitForSeconds (4f);
		playerbody.GetComponent<Animator> ().StopPlayback ();
		particle.GetComponent<ParticleSystem> ().Play ();
		yield return new WaitForSeconds (2f);
		LevelNumber.text = "8";
		playDialog.SetActive (true);

		playDialog.GetComponent<Animator>().Play("playDialog");
	}
	IEnumerator waitingTime9(){
		yield return new WaitForSeconds (4f);
		Playertransforing (9);

		yield return new WaitForSeconds (4f);
		playerbody.GetComponent<Animator> ().StopPlayback ();
		particle.GetComponent<ParticleSystem> ().Play ();
		yield return new WaitForSeconds (2f);
		LevelNumber.text = "9";
		playDialog.SetActive (true);

		playDialog.GetComponent<Animator>().Play("playDialog");
	}
	IEnumerator waitingTime10(){
		yield return new WaitForSeconds (4f);
		Playertransforing (10);

		yield return new WaitForSeconds (4f);
		playerbody.GetComponent<Animator> ().StopPlayback ();
		particle.GetComponent<ParticleSystem> ().Play ();
		yield return new WaitForSeconds (2f);
		LevelNumber.text = "10";
		playDialog.SetActive (true);

		playDialog.GetComponent<Animator>().Play("playDialog");
	}
	IEnumerator waitingTime11(){
		yield return new WaitForSeconds (4f);
		Playertransforing (11);

		yield return new WaitForSeconds (4f);
		playerbody.GetComponent<Animator> ().StopPlayback ();
		particle.GetComponent<ParticleSystem> ().Play ();
		yield return new WaitForSeconds (2f);
		LevelNumber.text = "11";
		playDialog.SetActive (true);

		playDialog.GetComponent<Animator>().Play("playDialog");
	}
	IEnumerator waitingTime12(){
		yield return new WaitForSeconds (4f);
		Playertransforing (12);

		yield return new WaitForSeconds (4f);
		playerbody.GetComponent<Animator> ().StopPlayback ();
		particle.GetComponent<ParticleSystem> ().Play ();
		yield return new WaitForSeconds (2f);
		LevelNumber.text = "12";
		playDialog.SetActive (true);

		playDialog.GetComponent<Animator>().Play("playDialog");
	}
	IEnumerator waitingTime13(){
		yield return new WaitForSeconds (4f);
		Playertransforing (13);

		yield return new WaitForSeconds (4f);
		playerbody.GetComponent<Animator> ().StopPlayback ();
		particle.GetComponent<ParticleSystem> ().Play ();
		yield return new WaitForSeconds (2f);
		LevelNumber.text = "13";
		playDialog.SetActive (true);

		playDialog.GetComponent<Animator>().Play("playDialog");
	}
	IEnumerator waitingTime14(){
		yield return new WaitForSeconds (4f);
		Playertransforing (14);

		yield return new WaitForSeconds (4f);
		playerbody.GetComponent<Animator> ().StopPlayback ();
		particle.GetComponent<ParticleSystem> ().Play ();
		yield return new WaitForSeconds (2f);
		LevelNumber.text = "14";
		playDialog.SetActive (true);

		playDialog.GetComponent<Animator>().Play("playDialog");
	}
	IEnumerator waitingTime15(){
		yield return new WaitForSeconds (4f);
		Playertransforing (15);

		yield return new WaitForSeconds (4f);
		playerbody.GetComponent<Animator> ().StopPlayback ();
		particle.GetComponent<ParticleSystem> ().Play ();
		yield return new WaitForSeconds (2f);
		LevelNumber.text = "15";
		playDialog.SetActive (true);

		playDialog.GetComponent<Animator>().Play("playDialog");
	}
	IEnumerator waitingTime16(){
		yield return new WaitForSeconds (4f);
		Playertransforing (16);

		yield return new WaitForSeconds (4f);
		playerbody.GetComponent<Animator> ().StopPlayback ();
		particle.GetComponent<ParticleSystem> ().Play ();
		yield return new WaitForSeconds (2f);
		LevelNumber.text = "16";
		playDialog.SetActive (true);

		playDialog.GetComponent<Animator>().Play("playDialog");
	}
	IEnumerator waitingTime17(){
		yield return new WaitForSeconds (4f);
		Playertransforing (17);

		yield return new WaitForSeconds (4f);
		playerbody.GetComponent<Animator> ().StopPlayback ();
		particle.GetComponent<ParticleSystem> ().Play ();
		yield return new WaitForSeconds (2f);
		LevelNumber.text = "17";
		playDialog.SetActive (true);

		playDialog.GetComponent<Animator>().Play("playDialog");
	}
	IEnumerator waitingTime18(){
		yield return new WaitForSeconds (4f);
		Playertransforing (18);

		yield return new WaitForSeconds (4f);
		playerbody.GetComponent<Animator> ().StopPlayback ();
		particle.GetComponent<ParticleSystem> ().Play ();
		yield return new WaitForSeconds (2f);
		LevelNumber.text = "18";
		playDialog.SetActive (true);

		playDialog.GetComponent<Animator>().Play("playDialog");
	}
	IEnumerator waitingTime19(){
		yield return new WaitForSeconds (4f);
		Playertransforing (19);

		yield return new WaitForSeconds (4f);
		playerbody.GetComponent<Animator> ().StopPlayback ();
		particle.GetComponent<ParticleSystem> ().Play ();
		yield return new WaitForSeconds (2f);
		LevelNumber.text = "19";
		playDialog.SetActive (true);

		playDialog.GetComponent<Animator>().Play("playDialog");
	}
	/// <summary>
	/// Ends the chain that Start can launch: it plays "Position_20" and labels the dialog "20".
	/// </summary>
	IEnumerator waitingTime20(){
		yield return new WaitForSeconds (4f);
		Playertransforing (20);

		yield return new WaitForSeconds (4f);
		playerbody.GetComponent<Animator> ().StopPlayback ();
		particle.GetComponent<ParticleSystem> ().Play ();
		yield return new WaitForSeconds (2f);
		LevelNumber.text = "20";
		playDialog.SetActive (true);

		playDialog.GetComponent<Animator>().Play("playDialog");
	}
	/// <summary>
	/// Same 4 s and 4 s timeline with "Position_20" and the effect, but it sets no label and opens
	/// no dialog; nothing follows its final 2-second wait.
	/// </summary>
	IEnumerator waitingTime21(){
		yield return new WaitForSeconds (4f);
		Playertransforing (20);

		yield return new WaitForSeconds (4f);
		playerbody.GetComponent<Animator> ().StopPlayback ();
		particle.GetComponent<ParticleSystem> ().Play ();
		yield return new WaitForSeconds (2f);

	}
	/// <summary>
	/// Used by Awake for levels 1 to 5: plays the effect after 4 seconds. The trailing 3-second
	/// wait only delays the coroutine's end.
	/// </summary>
	IEnumerator particles(){
		yield return new WaitForSeconds (4f);
		particle.GetComponent<ParticleSystem> ().Play ();
		yield return new WaitForSeconds (3f);





	}
	/// <summary>
	/// Builds the Animator state name from i, e.g. i = 5 plays "Position_5" on playerbody.
	/// </summary>
	void Playertransforing(int i){
		playerbody.GetComponent<Animator> ().Play ("Position_" + i);
	}
	/// <summary>
	/// Builds "transform" plus i, e.g. i = 7 plays "transform7"; Awake passes N + 1 for level N,
	/// except level 20, which also passes 20.
	/// </summary>
	void transforing(int i){
		playerbody.GetComponent<Animator> ().Play ("transform"+i);
	}

}
