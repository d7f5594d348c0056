/*
 * On the Ball's first entry, disables this trigger, plays the lift animation and enables the
 * Rearranger collider.
 */
using UnityEngine;

public class EnableLift : MonoBehaviour
{
    public Animator Lift;
    public BoxCollider Rearranger;
    

    private void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.CompareTag("Ball"))
        {
            this.gameObject.GetComponent<BoxCollider>().enabled = false;
            Lift.Play("support9");
            Rearranger.enabled = true;
        }

    }
}
