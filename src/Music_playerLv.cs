/*
 * Restores and toggles the saved sound setting for a level scene, including the background
 * AudioSource found by tag as well as its own sources. Awake reads the on and off preference keys,
 * which zeroAudio and fullAudio always write as a pair (2 and 0 for silent, 1 and 1 for sound). It
 * then applies the matching mixer value, source states and selector highlight. buttonPress plays
 * the sting through stingPlayer.
 */
using UnityEngine;
using UnityEngine.Audio;

public class Music_playerLv : MonoBehaviour {

	[SerializeField]
	public AudioClip sting;

	public AudioSource stingPlayer;

	public AudioMixer Mixer_;

	public AudioSource Mixer_Player;

	private AudioSource PlayerAudio;

	public GameObject 	option_selectorOn;
	public GameObject 	option_selectorOff;
	private int			on;
	private int			off;

	// Use this for initialization
	void Awake(){

		// An object tagged Audio with an AudioSource must exist when Awake runs, or GetComponent
		// is called on null and throws.
		PlayerAudio = GameObject.FindGameObjectWithTag ("Audio").GetComponent<AudioSource> ();

		on = PlayerPrefs.GetInt ("on");
		off = PlayerPrefs.GetInt ("off", 1);

		if (on == 1) {
			PlayerAudio.enabled = true;
			Mixer_Player.enabled = true;
			stingPlayer.enabled = true;
			Mixer_.SetFloat("MasterMixer",1f);
			
			option_selectorOn.SetActive(true);
			option_selectorOff.SetActive(false);

		} else if (off == 0) {
			PlayerAudio.enabled = false;
			Mixer_Player.enabled = false;
			stingPlayer.enabled = false;
			Mixer_.SetFloat("MasterMixer",-80f);

			option_selectorOn.SetActive(false);
			option_selectorOff.SetActive(true);

		}
	}
	

	public void zeroAudio(){
		
		PlayerPrefs.SetInt ("on",2);
		PlayerPrefs.SetInt ("off",0);
		
		option_selectorOn.SetActive(false);
		option_selectorOff.SetActive(true);
		Mixer_.SetFloat("MasterMixer",-80f);
		Mixer_Player.enabled = false;
		stingPlayer.enabled = false;
		PlayerAudio.enabled = false;
		
	}
	
	public void fullAudio(){
		
		PlayerPrefs.SetInt ("on",1);
		PlayerPrefs.SetInt ("off",1);
		
		option_selectorOn.SetActive(true);
		option_selectorOff.SetActive(false);
		Mixer_.SetFloat("MasterMixer",1f);

		Mixer_Player.enabled = true;
		stingPlayer.enabled = true;
		PlayerAudio.enabled = true;
		
	}

	public void buttonPress(){
		
		stingPlayer.clip = sting;
		stingPlayer.Play ();
		
	}
}
