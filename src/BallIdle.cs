/*
 * Each physics step, once this object has moved off the world origin, activates the Ball-tagged
 * object found at Start and deactivates itself.
 */
using UnityEngine;

public class BallIdle : MonoBehaviour
{
    GameObject ball;
    // Start is called before the first frame update
    void Start()
    {
        ball= GameObject.FindGameObjectWithTag("Ball");
    }

    void FixedUpdate()
    {
        position();
    }

    void position()
    {
        if (transform.position!=Vector3.zero)
        {
            ball.SetActive(true);
            this.gameObject.SetActive(false);

        }
    }
}
