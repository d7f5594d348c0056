/*
 * Sets a flag while this object overlaps a trigger tagged Grounded and clears it when any such
 * trigger is left.
 */
using UnityEngine;

public class Torch : MonoBehaviour
{
    public bool isGrounded;

    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.CompareTag("Grounded"))
        {
            isGrounded = true;
        }
    }

    void OnTriggerExit(Collider col)
    {
        if (col.gameObject.CompareTag("Grounded"))
        {
            isGrounded = false;
        }
    }
}
