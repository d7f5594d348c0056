using UnityEngine;

public class CameraControllerForLevel : MonoBehaviour
{
    Transform Player;
    public float xMax;
    public float xMin;
    public float zMax;
    public float zMin;
    bool smooth = true;
    float smoothSpeed = 0.125f;
    Vector3 desiredPosition;
    public Vector3 offSet = new Vector3(0f, 5f, 0f);

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void LateUpdate()
    {
        // The target is the camera's own position, so the clamp only pulls it back inside the x
        // and z limits.
        desiredPosition =transform.position;

        if (smooth)
        {
            // Y is not clamped here; each min should not exceed its max.
            desiredPosition.x = Mathf.Clamp(desiredPosition.x, xMin, xMax);
            desiredPosition.z = Mathf.Clamp(desiredPosition.z, zMin, zMax);
            // Smoothly move the camera towards that target position
            transform.position = Vector3.Lerp(transform.position, desiredPosition, smoothSpeed);
        }
        else
        {
            transform.position = desiredPosition;
        }
    }
}
