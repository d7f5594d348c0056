using UnityEngine;

public class CameraController : MonoBehaviour
{
    Transform Player;
    Animator anim;
    public float xMax;
    public float xMin;
    public float yMax;
    public float yMin;
    bool smooth = true;
    float smoothSpeed = 0.125f;
    Vector3 desiredPosition;
    Vector3 offSet = new Vector3(0f,0.1f,16f);

    // Start is called before the first frame update
    void Start()
    {
        Player = GameObject.FindGameObjectWithTag("Ball").GetComponent<Transform>();
    }

    // Update is called once per frame
    void Update()
    {
        
    }

     void LateUpdate()
    {
        // The offset is subtracted, so the camera sits 16 units back on z and 0.1 below the ball.
        desiredPosition = Player.transform.position- offSet;

        // Clamping happens only in smooth mode. Lerp at 0.125 covers an eighth of the remaining
        // gap each frame, so speed depends on frame rate.
        if (smooth)
        {
            desiredPosition.x = Mathf.Clamp(desiredPosition.x, xMin, xMax);
            desiredPosition.y = Mathf.Clamp(desiredPosition.y, yMin, yMax);
            // Smoothly move the camera towards that target position
            transform.position = Vector3.Lerp(transform.position, desiredPosition, smoothSpeed);
        }
        else
        {
            transform.position = desiredPosition;
        }
    }
}
