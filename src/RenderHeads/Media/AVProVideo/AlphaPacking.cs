namespace RenderHeads.Media.AVProVideo
{
	/// <summary>
	/// The layout adopted by the frame
	/// </summary>
	public enum AlphaPacking
	{
		None,
		/// <summary>
		/// The frame is split into two halves, stacked vertically or placed side by side.
		/// </summary>
		TopBottom,
		LeftRight,
	}
}
