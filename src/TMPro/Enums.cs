using UnityEngine;


namespace TMPro
{
    /// <summary>
    /// DontRender is zero, so a field that was never assigned means the text is not rendered.
    /// </summary>
    public enum TextRenderFlags : int
    {
        DontRender = 0x0,
        Render = 0xFF
    }

    /// <summary>
    /// Texture mapping type
    /// </summary>
    public enum TextureMappingOptions
    {
        Character,
        Line,
        Paragraph,
        MatchAspect
    }

    /// <summary>
    /// Boundary Anchor Position
    /// </summary>
    public enum CaretPosition
    {
        None,
        Left,
        Right
    }

    /// <summary>
    /// Notification Events
    /// </summary>
    public enum Compute_DistanceTransform_EventTypes
    {
        Processing,
        Completed
    }

    /// <summary>
    /// Masking type
    /// </summary>
    public enum MaskingTypes
    {
        /// <summary>
        /// Explicit values keep saved settings tied to the same mode even if members are reordered.
        /// </summary>
        MaskOff = 0,
        MaskHard = 1,
        MaskSoft = 2
    }

    /// <summary>
    /// Masking offset mode
    /// </summary>
    public enum MaskingOffsetMode
    {
        Percentage = 0,
        Pixel = 1
    }

    /// <summary>
    /// Options for how to perform vertex sorting.
    /// </summary>
    public enum VertexSortingOrder
    {
        Normal,
        Reverse,
        Depth
    }
}
