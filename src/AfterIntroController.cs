/*
 * Loads the WhoIs scene, replacing the current one, whenever LoadNextScene is called.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class AfterIntroController : MonoBehaviour
{
    public void LoadNextScene()
    {
        SceneManager.LoadScene("WhoIs");
    }
}
