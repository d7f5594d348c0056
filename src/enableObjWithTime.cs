/*
 * Hides all of Obj at Start, and on the Ball's first entry activates them one by one, Timedelay
 * seconds apart, then destroys this trigger object.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class enableObjWithTime : MonoBehaviour
{
    public float Timedelay;
    public GameObject[] Obj;
    public float destroyTime;
    // Start is called before the first frame update
    void Start()
    {
        foreach(GameObject game in Obj)
        {
            game.SetActive(false);
        }
    }

    private void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.CompareTag("Ball"))
        {
            this.gameObject.GetComponent<BoxCollider>().enabled = false;
            StartCoroutine("WithTime");

        }

    }

    IEnumerator WithTime()
    {
        for(int i=0;i<Obj.Length;i++)
        {
            Obj[i].SetActive(true);
            // The wait follows each activation, so with three objects and Timedelay 1 the object
            // is destroyed 3 seconds after the hit.
            yield return new WaitForSeconds(Timedelay);
        }
        Destroy(this.gameObject);
    }
}
