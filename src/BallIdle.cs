using UnityEngine;

/// <summary>
/// Caches the ball at start; FindGameObjectWithTag returns only an active object carrying the Ball
/// tag.
/// </summary>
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
        Vector3 vect3 = new Vector3(0f, 0f, 0f);
        if (transform.position!=vect3)
        {
            ball.SetActive(true);
            this.gameObject.SetActive(false);

        }
    }
}
