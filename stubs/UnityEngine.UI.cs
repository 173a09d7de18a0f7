// Stand-in for Unity's UI controls (UnityEngine.UI): components that hold what the scripts set;
// nothing is drawn.
namespace UnityEngine.UI
{
    public enum CanvasUpdate
    {
        Prelayout,
        Layout,
        PostLayout,
        PreRender
    }

    public class InputField : Component
    {
        public string text = string.Empty;
    }

    public class Button : Component
    {
        public bool interactable = true;
    }

    public class Image : Component
    {
        public Sprite sprite;
    }

    public class Text : Component
    {
        public Font font;
        public Color color;
    }

    public class RawImage : Component
    {
    }
}
