/*
 * When a Box-tagged collider enters, toggles the mesh renderer over six 0.1-second steps and then
 * destroys the object.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class InRock_Script : MonoBehaviour
{
    MeshRenderer mr;
    // Start is called before the first frame update
    void Start()
    {
        mr = GetComponent<MeshRenderer>();
    }

   void OnTriggerEnter(Collider other)
    {
        if(other.gameObject.CompareTag("Box"))
        {
            Debug.Log("hit");
            StartCoroutine("count");
        }
    }

    IEnumerator count()
    {
        for(int i=1;i<7;i++)
        {
            Debug.Log(i);
            // Odd steps hide and even steps show the mesh, so it ends visible at i = 6 and is
            // destroyed about 0.6 seconds after the hit.
            if(i%2==0)
            {
                mr.enabled = true;
            }
            else
            {
                mr.enabled = false;
            }
            yield return new WaitForSeconds(0.1f);
        }
        Destroy(this.gameObject);
    }
}
