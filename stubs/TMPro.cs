// Stand-in for TextMesh Pro's text components (TMPro); the rest of TMPro is in src/TMPro. Text is
// held, not drawn.
using UnityEngine;

namespace TMPro
{
    public class TMP_Text : Component
    {
        public string text;
    }

    public class TextMeshPro : TMP_Text
    {
    }

    public class TextMeshProUGUI : TMP_Text
    {
    }

    public class TMP_FontAsset : Object
    {
    }
}
