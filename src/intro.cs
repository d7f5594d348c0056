/*
 * Plays a timed intro when the scene starts. A coroutine plays the logo, then shows the loading
 * image and text, and after 20 seconds of waits loads scene 1 or 2 depending on the saved Level1
 * value. The other coroutine fades the screen and loads scene 1 with activation held back, logging
 * progress.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class intro : MonoBehaviour
{
    AsyncOperation ao;
    public GameObject loading_image;
    public GameObject _image;
    public GameObject fade_image;
    public Text loading_text;
    public GameObject LoadingText;
    public GameObject Logo;

    int lv1;
    bool level1Playable = true;
    // Start is called before the first frame update
    void Start()
    {
       loading();
       // Read after the coroutine starts, but the coroutine only checks it after its first wait,
       // so the value is set in time.
       lv1 = PlayerPrefs.GetInt("Level1");
    }

    // Update is called once per frame
    void Update()
    {
    }

    IEnumerator changeScene()
    {
        fade_image.GetComponent<Animator>().Play("fade_Image");
        yield return new WaitForSeconds(8f);
        ao = SceneManager.LoadSceneAsync(1);
        loading_image.SetActive(true);
        // Unity stops the load at progress 0.9 while activation is off, and the loop below then
        // lets it finish.
        ao.allowSceneActivation = false;
        while (!ao.isDone)
        {
            if (ao.progress == 0.9f)
            {
                ao.allowSceneActivation = true;
            }
            Debug.Log(ao.progress);
            yield return null;
        }
    }
    
    IEnumerator change()
    {
        Logo.GetComponent<Animator>().Play("Transition logo");
        yield return new WaitForSeconds(8f);
        _image.SetActive(false);
        yield return new WaitForSeconds(5f);
        loading_image.SetActive(true);
        yield return new WaitForSeconds(1f);
        LoadingText.SetActive(true);
        yield return new WaitForSeconds(6f);
        // A missing Level1 key reads as 0, which sends the player to scene 2.
        if (lv1 == 1)
        {
            SceneManager.LoadSceneAsync(1);
        }
        else
        {
            SceneManager.LoadSceneAsync(2);
        }
    }

    void loading()
    { 
        StartCoroutine("change");
    }
}
