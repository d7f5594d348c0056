/*
 * Picks one of two outcomes at Start; when the Ball enters the trigger it hides the box mesh,
 * disables the collider so the hit counts once, spawns the chosen explosive prefab at this
 * position and shows the matching on-screen reaction for two seconds before destroying the object.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Carton : MonoBehaviour
{
    public GameObject[] explosive;
    public GameObject box;
    int x;

    public GameObject raction_cool;
    public GameObject raction_Hehehehe;
    // Start is called before the first frame update
    void Start()
    {
        // Integer Random.Range excludes the upper bound, so x is 1 or 2, selecting explosive[0] or
        // explosive[1]; the array needs at least two entries.
        x = Random.Range(1, 3);
    }

    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.CompareTag("Ball"))
        {
            box.GetComponent<MeshRenderer>().enabled=false;
            this.gameObject.GetComponent<BoxCollider>().enabled = false;



            if (x==1)
            {
                Instantiate(explosive[0], transform.position, Quaternion.identity);
                StartCoroutine("somesec");
            }


            if (x == 2)
            {
                Instantiate(explosive[1], transform.position, Quaternion.identity);
                StartCoroutine("sec");
            }
           

        }

    }

    IEnumerator somesec()
    {
        raction_cool.SetActive(true);
        raction_cool.GetComponent<Animator>().Play("screenReaction");
        yield return new WaitForSeconds(2f);
        raction_cool.SetActive(false);

        Destroy(this.gameObject);
    }

    IEnumerator sec()
    {
        raction_Hehehehe.SetActive(true);
        raction_Hehehehe.GetComponent<Animator>().Play("screenReaction");
        yield return new WaitForSeconds(2f);
        raction_Hehehehe.SetActive(false);

        Destroy(this.gameObject);
    }
}
