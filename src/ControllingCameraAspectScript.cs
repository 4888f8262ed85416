/*
 * Enlarges the orthographic camera size once at start when the screen is narrower than 2:3, adding
 * 17 per unit of aspect shortfall.
 */
using UnityEngine;

public class ControllingCameraAspectScript : MonoBehaviour
{
    void Start()
    {
        float aspect = 2f / 3;
        float ar = (float)Screen.width / Screen.height;
        float adf = aspect - ar;
        float zoomy = 0;

        if (adf > 0)
        {
            // For a 9:16 screen, ar is 0.5625, adf about 0.104, so size grows by about 1.77.
            zoomy = adf * 17;
        }

        Camera cam = GetComponent<Camera>();

        cam.orthographicSize = cam.orthographicSize + zoomy;
    }
}
