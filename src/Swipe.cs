using UnityEngine;

/// <summary>
/// Reads a finger or mouse drag for swipeControl; a finger reaches Input as the mouse. When a drag
/// ends, the flag of its direction is true until the next frame's Update; the longer axis decides,
/// and a drag shorter than the dead zone is no swipe.
/// </summary>
public class Swipe : MonoBehaviour
{
    public bool SwipeLeft { get; private set; }
    public bool SwipeRight { get; private set; }
    public bool SwipeUp { get; private set; }
    public bool SwipeDown { get; private set; }
    float deadZone = 50f;
    Vector3 startTouch;

    // Update is called once per frame
    void Update()
    {
        SwipeLeft = SwipeRight = SwipeUp = SwipeDown = false;
        if (Input.GetMouseButtonDown(0))
        {
            startTouch = Input.mousePosition;
        }
        else if (Input.GetMouseButtonUp(0))
        {
            Vector3 drag = Input.mousePosition - startTouch;
            if (drag.magnitude < deadZone)
            {
                return;
            }
            if (System.Math.Abs(drag.x) > System.Math.Abs(drag.y))
            {
                SwipeLeft = drag.x < 0;
                SwipeRight = drag.x > 0;
            }
            else
            {
                SwipeDown = drag.y < 0;
                SwipeUp = drag.y > 0;
            }
        }
    }
}
