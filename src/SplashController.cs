/*
 * Runs the splash screen: Start reads whether the documentary was already shown, runs the music
 * check, forces landscape with a swapped resolution and lets the animator continue. LoadMain opens
 * Main only when that flag is 1; LoadNextScene always opens Intro2.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Screen = UnityEngine.Screen;

public class SplashController : MonoBehaviour
{
    public Animator SplashAnimatorController;

    private int _hasDocumentaryBeenDisplayedAsIntro;

    private void Start()
    {
        _hasDocumentaryBeenDisplayedAsIntro = PlayerPrefs.GetInt("HasDocumentaryBeenDisplayedAsIntro");
        FindObjectOfType<AudioController>().PlayAudioClip();
        Screen.orientation = ScreenOrientation.LandscapeLeft;
        var width = Screen.currentResolution.width;
        var height = Screen.currentResolution.height;
        Screen.SetResolution(height, width, true);
        SplashAnimatorController.SetBool("ContinueIntro", true);
    }

    public void LoadMain()
    {
        // An unset flag reads as 0, so Main is not loaded.
        if (_hasDocumentaryBeenDisplayedAsIntro == 1)
        {
            SceneManager.LoadScene("Main");
        }
    }

    public void LoadNextScene()
    {
        SceneManager.LoadScene("Intro2");
    }
}
