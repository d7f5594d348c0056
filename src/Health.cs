/*
 * Finds and hides the Love-tagged object at Start, then on contact with the Ball shows it,
 * releases the body to physics, disables the collider, plays the pickup animation and destroys
 * this object after half a second.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Health : MonoBehaviour
{
    GameObject ps;
    // Start is called before the first frame update
    void Start()
    {
        // FindGameObjectWithTag returns only active objects, so the Love object must be active
        // when Start runs.
        ps = GameObject.FindGameObjectWithTag("Love");

        ps.SetActive(false);
        this.gameObject.GetComponent<Animator>().Play("BulbAnima");
    }

    void FixedUpdate()
    {
       
    }
    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.CompareTag("Ball"))
        {
            
           
            ps.SetActive(true);
           
            this.gameObject.GetComponent<Rigidbody>().isKinematic = false;
            this.gameObject.GetComponent<BoxCollider>().enabled = false;
            StartCoroutine("waiting");
            Debug.Log("is in contact with the Bulb");
        }
    }
    IEnumerator waiting()
    {
        
        this.gameObject.GetComponent<Animator>().Play("HealthOrBlubPicked");
        yield return new WaitForSeconds(0.5f);
        Destroy(this.gameObject);
    }
}
