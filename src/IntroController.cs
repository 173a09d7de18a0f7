/*
 * Defines a coroutine that loads the AfterIntro scene asynchronously; Start does nothing.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class IntroController : MonoBehaviour
{
    public RawImage Sequence01;

    private void Start()
    {
    }

    /// <summary>
    /// Runs only when passed to StartCoroutine; calling it directly just creates the iterator.
    /// </summary>
    IEnumerator LoadNextScene()
    {
        yield return SceneManager.LoadSceneAsync("AfterIntro");
    }
}
