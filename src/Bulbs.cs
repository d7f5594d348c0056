/*
 * Keeps a bulb kinematic and starts its rotation animation after a random delay of zero, three or
 * five seconds, then on contact with the Ball hides it, disables its collider, hands it to
 * physics, plays its particle effect and destroys it 0.3 seconds later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Bulbs : MonoBehaviour
{
    private Rigidbody rg;
    Vector3 force;
    float up;
    public ParticleSystem part;
    int ram;

    // Start is called before the first frame update
    void Start()
    {
        this.gameObject.GetComponent<Rigidbody>().isKinematic = true;

        // Integer Random.Range excludes the upper bound, so ram is 1, 2 or 3, and exactly one of
        // the three delay coroutines below starts.
        ram = Random.Range(1, 4);
        if (ram==1)
        {
            
            StartCoroutine("start1");
          
        }
        if (ram == 2)
        {

            StartCoroutine("start2");

        }
        if (ram == 3)
        {

            StartCoroutine("start3");

        }
        rg = GetComponent<Rigidbody>();
    }

    void FixedUpdate()
    {
       
    }
    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.CompareTag("Ball"))
        {
            this.gameObject.GetComponent<Renderer>().enabled = false;
            this.gameObject.GetComponent<BoxCollider>().enabled = false;
            // Turning off isKinematic lets the physics engine move the body during the short time
            // before destruction.
            this.gameObject.GetComponent<Rigidbody>().isKinematic = false;
            part.Play();
            StartCoroutine("waiting");
            Debug.Log("is in contact with the Bulb");
        }
    }
    IEnumerator waiting()
    {
        yield return new WaitForSeconds(0.3f);
        Destroy(this.gameObject);
    }

    IEnumerator start1()
    {
        yield return new WaitForSeconds(0f);
        this.gameObject.GetComponent<Animator>().Play("bulbRotate");
    }

    IEnumerator start2()
    {
        yield return new WaitForSeconds(3f);
        this.gameObject.GetComponent<Animator>().Play("bulbRotate");
    }

    IEnumerator start3()
    {
        yield return new WaitForSeconds(5f);
        this.gameObject.GetComponent<Animator>().Play("bulbRotate");
    }
}
