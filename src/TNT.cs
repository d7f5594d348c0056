/*
 * When a collider tagged Ball enters this trigger, a coroutine counts down, shows the explosion
 * objects, hides the body mesh, then destroys this object.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class TNT : MonoBehaviour
{
    public GameObject explode;
    public GameObject TNTCensorFirst;
    public GameObject TNTBody;

    
    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.CompareTag("Ball"))
        {
            StartCoroutine("start_TnT");
            Debug.Log("I just hit something");
        }

    }

    IEnumerator start_TnT()
    {
        // Turning the collider off first keeps later Ball contacts from starting another
        // countdown.
        this.gameObject.GetComponent<BoxCollider>().enabled = false;
        // Two passes: i=1 waits a second, i=0 shows the explosion, so the object is destroyed two
        // seconds after that.
        for (int i = 1; i>=0; i--)
        {
            Debug.Log("Count down =" + i);
            if (i==0)
            {
                explode.SetActive(true);
                TNTCensorFirst.SetActive(true);
                TNTBody.GetComponent <MeshRenderer>().enabled = false;
            }
            yield return new WaitForSeconds(1);
        }

        yield return new WaitForSeconds(1);
        Destroy(this.gameObject);
    }

}
