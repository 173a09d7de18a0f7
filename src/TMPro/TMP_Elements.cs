using UnityEngine;
using UnityEngine.UI;


namespace TMPro
{
    /// <summary>
    /// Structure holding Page information.
    /// </summary>
    public struct TMP_PageInfo
    {
        /// <summary>
        /// Index of the first character in the page.
        /// </summary>
        public int firstCharacterIndex;

        /// <summary>
        /// Index of the last character in the page.
        /// </summary>
        public int lastCharacterIndex;

        /// <summary>
        /// Maximum ascender of the characters located on the text page.
        /// </summary>
        public float ascender;

        /// <summary>
        /// Baseline of the characters located on the text page.
        /// </summary>
        public float baseLine;

        /// <summary>
        /// Maximum descender of the characters located on the text page.
        /// </summary>
        public float descender;
    }

    /// <summary>
    /// Structure holding information about the characters <sprite> tags.
    /// </summary>
    public struct TMP_SpriteInfo
    {
        /// <summary>
        /// Index of the sprite asset and Sprite Glyph
        /// </summary>
        public int spriteIndex;

        /// <summary>
        /// Index of the character
        /// </summary>
        public int characterIndex;

        /// <summary>
        /// Index of the first vertex
        /// </summary>
        public int vertexIndex;
    }

    /// <summary>
    /// Enum to determine the type of Text Element
    /// </summary>
    public enum TMP_TextElementType
    {
        /// <summary>
        /// Character is zero, so it is the default for an unset element type.
        /// </summary>
        Character,
        Sprite
    }

    /// <summary>
    /// This has no access modifier, so it is internal to its assembly.
    /// </summary>
    interface ITweenValue 
    {
        void TweenValue(float floatPercentage);
        bool ignoreTimeScale { get; }
        float duration { get; }
        bool ValidTarget();
    }

    /// <summary>
    /// Structure defining the Tag Attributes.
    /// </summary>
    public struct TagAttribute
    {
        /// <summary>
        /// startIndex and length mark a span of the parsed text, and hashCode lets it be matched
        /// without building a string.
        /// </summary>
        public int startIndex;
        public int length;
        public int hashCode;
    }

    /// <summary>
    /// Structure used to hold XML Tag Attributes.
    /// </summary>
    public struct XML_TagAttribute
    {
        /// <summary>
        /// The name and value are held as hash codes and index ranges into the parsed text rather
        /// than as copied strings.
        /// </summary>
        public int nameHashCode;
        public TagType valueType;
        public int valueStartIndex;
        public int valueDecimalIndex;
        public int valueLength;
        public int valueHashCode;
    }

    /// <summary>
    /// Enumeration to determine the type of Value of an attribute in a tag.
    /// </summary>
    public enum TagType
    {
        /// <summary>
        /// The values are powers of two, so no two types share a bit.
        /// </summary>
        None = 0,
        NumericalValue = 1,
        StringValue = 2,
        ColorValue = 4
    }

    /// <summary>
    /// Enumerator defining the units of measurement of a particular tag value.
    /// </summary>
    public enum TagUnits
    {
        Pixels,
        FontUnits,
        Percentage
    }

    /// <summary>
    /// Enumeration defining what to display when the text is exceeding the given bounds
    /// </summary>
    public enum TextOverflowModes
    {
        /// <summary>
        /// Display all the content even if it goes above, below and beyond the defined rect.
        /// </summary>
        Overflow,

        /// <summary>
        /// Display an ellipsis characters to indicate that there is more text. 
        /// </summary>
        Ellipsis,

        /// <summary>
        /// Mask the content.
        /// </summary>
        Masking,

        /// <summary>
        /// Truncates the content at bounds.
        /// </summary>
        Truncate,

        /// <summary>
        /// Truncate content with a scroll bar for the viewing area.
        /// </summary>
        ScrollRect,

        /// <summary>
        /// Flow text into multiple pages with aligned content if needed.
        /// </summary>
        Page
    }

    /// <summary>
    /// Interface implemented by text elements.
    /// </summary>
    public interface ITextElement
    {
        Material sharedMaterial { get; }

        /// <summary>
        /// This takes the canvas update stage from UnityEngine.UI, the same parameter as
        /// ICanvasElement.Rebuild.
        /// </summary>
        void Rebuild(CanvasUpdate update);

        /// <summary>
        /// UnityEngine.Object already defines GetInstanceID(), so a component implementing this
        /// gets it without extra code.
        /// </summary>
        int GetInstanceID();
    }

    /// <summary>
    /// Structure containing the font weight pairings
    /// </summary>
    [System.Serializable]
    public struct TMP_FontWeights
    {   
        /// <summary>
        /// Unity saves these fields by name, so renaming one drops the font assigned in existing
        /// assets.
        /// </summary>
        public TMP_FontAsset regularTypeface;
        public TMP_FontAsset italicTypeface;
    }
}
