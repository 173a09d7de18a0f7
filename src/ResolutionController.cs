/*
 * Sets the screen orientation, then applies a full-screen resolution with the current width and
 * height swapped, so 1920x1080 becomes 1080x1920.
 */
using UnityEngine;

public class ResolutionController : MonoBehaviour
{
    public void SwitchAspectRatio(ScreenOrientation screenOrientation)
    {
        Screen.orientation = screenOrientation;
        int horizontal = Screen.currentResolution.width;
        int vertical = Screen.currentResolution.height;
        Screen.SetResolution(vertical, horizontal, true);
        Debug.Log(Screen.orientation);
    }
}
