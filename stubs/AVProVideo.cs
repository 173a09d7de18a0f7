// Stand-in for the AVPro Video plug-in (RenderHeads.Media.AVProVideo): the player component and its
// event types; no video is decoded. The host reports events to MediaController.OnVideoEvent, as the
// plug-in's event list does in a scene.
namespace RenderHeads.Media.AVProVideo
{
    public class MediaPlayer : UnityEngine.MonoBehaviour
    {
    }

    public class MediaPlayerEvent
    {
        public enum EventType
        {
            ReadyToPlay,
            Started,
            FinishedPlaying
        }
    }
}
