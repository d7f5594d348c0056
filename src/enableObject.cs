/*
 * Hides every object in setActive during Awake, shows them all when the Ball enters the trigger,
 * and destroys this object two seconds later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class enableObject : MonoBehaviour
{
 public GameObject[] setActive;
    /// <summary>
    /// Awake runs before any Start, so these objects are already hidden when other scripts start.
    /// </summary>
    void Awake()
    {
        foreach(GameObject parts in setActive)
        {
            parts.SetActive(false);
        }
    }

    
    private void OnTriggerEnter(Collider col)
    {
        if(col.gameObject.CompareTag("Ball"))
        {
            foreach (GameObject parts in setActive)
            {
                parts.SetActive(true);
            }
            StartCoroutine("destroyObject");
        }
    }

    IEnumerator destroyObject()
    {
        yield return new WaitForSeconds(2f);
        Destroy(this.gameObject);
    }
}
