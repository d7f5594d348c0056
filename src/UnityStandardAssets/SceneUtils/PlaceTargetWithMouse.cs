/*
 * Moves this object to the surface under the cursor on each left click, lifted along the surface
 * normal, then hands its transform to the optional target's SetTarget method.
 */
namespace UnityStandardAssets.SceneUtils
{
    using UnityEngine;

    public class PlaceTargetWithMouse : MonoBehaviour
    {
        public GameObject setTargetOn;
        public float surfaceOffset = 1.5f;
        // Update is called once per frame
        void Update ()
        {
            if (Input.GetMouseButtonDown (0))
            {
                var ray = Camera.main.ScreenPointToRay (Input.mousePosition);
                RaycastHit hit;
                if (Physics.Raycast (ray, out hit))
                {
                    // For example, hitting a floor at height 0 with an upward normal places the
                    // object at height 1.5.
                    transform.position = hit.point + hit.normal*surfaceOffset;
                    if (setTargetOn != null)
                    {
                        setTargetOn.SendMessage ("SetTarget", transform);
                    }
                }
            }
        }
    }
}
