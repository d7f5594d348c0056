/*
 * Hides every object in blocksOrThorns at Start; when the Ball enters, plays the sting clip on the
 * Audio-tagged AudioSource, swaps the handle from off to on, shows switchOn and activates all of
 * blocksOrThorns.
 */
using UnityEngine;

public class checkswitch : MonoBehaviour
{
    public GameObject switchOn;
    public GameObject switchhandleOn;
    public GameObject switchhandleOff;
    public GameObject[] blocksOrThorns;

    public AudioClip sting;
    AudioSource stingPlayer;
    // Start is called before the first frame update
    void Start()
    {
        stingPlayer = GameObject.FindGameObjectWithTag("Audio").GetComponent<AudioSource>();
        foreach(GameObject part in blocksOrThorns)
        {
            part.SetActive(false);
        }
    }


    private void OnTriggerEnter(Collider other)
    {
        if(other.gameObject.CompareTag("Ball"))
        {
            // Setting the clip first makes Play start this sting from the beginning on the tagged
            // source.
            stingPlayer.clip = sting;
            stingPlayer.Play();
            switchhandleOn.SetActive(true);
            switchhandleOff.SetActive(false);
            switchOn.SetActive(true);
            foreach (GameObject part in blocksOrThorns)
            {
                part.SetActive(true);
            }
        }
    }
}
