/*
 * When an object tagged Ball enters this trigger, it stores 1 under Finished and starts go. go
 * hides the ball controls, shows the loading image after five one-second waits and loads build
 * index 2 after fifteen.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections;

public class Level_1 : MonoBehaviour
{
    public GameObject ballControl;

    public GameObject Loading_Image;
    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.CompareTag("Ball"))
        {


            PlayerPrefs.SetInt("Finished", 1);
            Debug.Log("Scene have been saved");
            Debug.Log("is in contact with the Ball");
            Debug.Log("with the Exit");
            StartCoroutine("go");


        }
    }

    IEnumerator go()
    {

        ballControl.SetActive(false);
        for (int i = 0; i < 15; i++)
        {
            Debug.Log(i);
            if (i == 5)
            {

                Loading_Image.SetActive(true);
            }
            yield return new WaitForSeconds(1);

        }
        SceneManager.LoadSceneAsync(2);
    }
}
