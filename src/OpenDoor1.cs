/*
 * Plays the support_Up animation on both assigned door Animators when an object tagged Ball enters
 * this trigger.
 */
using UnityEngine;

public class OpenDoor1 : MonoBehaviour
{
    public Animator Door1;
    public Animator Door2;

    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.CompareTag("Ball"))
        {
            // Turning off this object's BoxCollider stops that collider from raising further
            // trigger events.
            gameObject.GetComponent<BoxCollider>().enabled = false;
            Door1.Play("support_Up");
            Door2.Play("support_Up");
        }
    }
}
