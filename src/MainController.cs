/*
 * Opens a fixed web page, or switches the device to portrait and then signals a PlayMaker state
 * machine.
 */
using UnityEngine;
using Screen = UnityEngine.Screen;

public class MainController : MonoBehaviour
{
    private void Start()
    {
    }

    public void OpenUrl()
    {
        Application.OpenURL("http://www.musician-biography.example/");
    }

    public void SwitchOrientation(PlayMakerFSM fsm)
    {
        Screen.orientation = ScreenOrientation.Portrait;
        var width = Screen.currentResolution.width;
        var height = Screen.currentResolution.height;

        // Width and height are swapped, so 1920x1080 becomes 1080x1920, in fullscreen.
        Screen.SetResolution(height, width, true);
        fsm.SendEvent("RotationCompleted");
    }
}
