/*
 * Reads the saved music setting once at Start and, only when it equals 1, asks the scene's
 * RadioController to play.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class AudioController : MonoBehaviour
{
    public List<AudioClip> AudioClips;

    /// <summary>
    /// Stays 0 when the preference was never saved, so music is off by default.
    /// </summary>
    private int _isMusicOn;

    private void Start()
    {
        _isMusicOn = PlayerPrefs.GetInt("Music On");
    }

    public void PlayAudioClip()
    {
        if (_isMusicOn == 1)
        {
            FindObjectOfType<RadioController>().PlayTheFisherman();
        }
    }
}
