/*
 * Reacts to AVPro video player events according to the active scene. A video that becomes ready in
 * scene_intro sends "Video Loaded" to the PlayMaker state machine. A video that finishes in Intro2
 * moves on to AfterIntro. Every other event type or scene is ignored.
 */
using RenderHeads.Media.AVProVideo;
using UnityEngine;
using UnityEngine.SceneManagement;

public class MediaController : MonoBehaviour
{
    public MediaPlayer MediaPlayerComponent;
    public PlayMakerFSM PlayMakerFsm;

    /// <summary>
    /// Runs only when registered as a listener for a MediaPlayer's events; the player and error
    /// code arguments are not read.
    /// </summary>
    public void OnVideoEvent(MediaPlayer mp, MediaPlayerEvent.EventType et, ErrorCode ec)
    {
        switch (et)
        {
            case MediaPlayerEvent.EventType.ReadyToPlay:
                if (SceneManager.GetActiveScene().name == "scene_intro")
                {
                    PlayMakerFsm.SendEvent("Video Loaded");
                }

                break;
            case MediaPlayerEvent.EventType.FinishedPlaying:
                if (SceneManager.GetActiveScene().name == "Intro2")
                {
                    SceneManager.LoadScene("AfterIntro");
                }

                break;
        }
    }

    private void OnDestroy()
    {
    }
}
