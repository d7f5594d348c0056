/*
 * When a Ball-tagged collider enters the trigger, hides the mine's mesh, turns on the particle and
 * Censor objects, and destroys this object three seconds later through a coroutine.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class BOMB : MonoBehaviour
{
    public GameObject particle;
    public GameObject Censor;
    public GameObject MineBody;
    // Start is called before the first frame update
    void Start()
    {
        
    }
    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.CompareTag("Ball"))
        {
            MineBody.GetComponent<MeshRenderer>().enabled = false;

            particle.SetActive(true);
            Censor.SetActive(true);
            StartCoroutine("bomb");
            Debug.Log("I just hit something");
        }
    }

    /// <summary>
    /// The three-second wait lets the activated effects show before this object is removed.
    /// </summary>
    IEnumerator bomb()
    {
        yield return new WaitForSeconds(3f);
        Destroy(this.gameObject);
    }
}
