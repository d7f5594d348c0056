/*
 * Restores and toggles the saved sound setting using a mixer, two sources and two selector
 * objects. Awake applies the on and off preference pair, while zeroAudio and fullAudio write that
 * pair and apply it at once. buttonPress plays a sting.
 */
using UnityEngine;
using UnityEngine.Audio;

public class music_Player : MonoBehaviour {

	[SerializeField]
	public AudioClip[]sting;

	public AudioSource stingPlayer;

	public AudioMixer m_Player;

	public AudioSource M_Player;

	public GameObject 	option_selectorOn;
	public GameObject 	option_selectorOff;
	private int			on;
	private int			off;

	// Use this for initialization
	void Awake(){

		// A missing off key reads as 1, so on a first run neither branch matches and the
		// scene's default audio state stays.
		on = PlayerPrefs.GetInt ("on");
		off =PlayerPrefs.GetInt ("off", 1);
	
		if (on == 1) {
			M_Player.enabled = true;
			stingPlayer.enabled = true;
			// Sound-on sets the exposed MasterMixer parameter to 1 and sound-off sets it to -80;
			// Awake and both switches must use this same pair of values.
			m_Player.SetFloat("MasterMixer",1f);
			option_selectorOn.SetActive(true);
			option_selectorOff.SetActive(false);
		} else if (off == 0) {
			M_Player.enabled = false;
			stingPlayer.enabled = false;
			m_Player.SetFloat("MasterMixer",-80f);
			option_selectorOn.SetActive(false);
			option_selectorOff.SetActive(true);
			
		}

	}

	public void zeroAudio(){
		
		PlayerPrefs.SetInt ("on",2);
		PlayerPrefs.SetInt ("off",0);

		option_selectorOn.SetActive(false);
		option_selectorOff.SetActive(true);
		m_Player.SetFloat("MasterMixer",-80f);
		M_Player.enabled = false;
		stingPlayer.enabled = false;
	}
	
	public void fullAudio(){

		PlayerPrefs.SetInt ("on",1);
		PlayerPrefs.SetInt ("off",1);

		option_selectorOn.SetActive(true);
		option_selectorOff.SetActive(false);
		m_Player.SetFloat("MasterMixer",1f);

		M_Player.enabled = true;
		stingPlayer.enabled = true;
	}

	public void buttonPress(){

		// Only the first clip plays; an empty sting array throws an IndexOutOfRangeException.
		stingPlayer.clip = sting [0];
		stingPlayer.Play ();

	}
}
