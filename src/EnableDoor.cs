/*
 * Raises both doors at Start, lowers them when the Ball first enters the trigger, and raises them
 * again 25 seconds later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class EnableDoor : MonoBehaviour
{
    public Animator Door1;
    public Animator Door2;
    // Start is called before the first frame update
    void Start()
    {

        Door1.Play("support_Up");
        Door2.Play("support_Up");
    }

    private void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.CompareTag("Ball"))
        {
            // Disabling this collider keeps later contacts from replaying the lowering and
            // restarting the 25-second timer.
            this.gameObject.GetComponent<BoxCollider>().enabled = false;
            Door1.Play("support_Down");
            Door2.Play("support_Down");
            StartCoroutine("TimeDelay");

        }
      
    }

    IEnumerator TimeDelay()
    {
        yield return new WaitForSeconds(25f);
        Door1.Play("support_Up");
        Door2.Play("support_Up");
    }
}
