namespace RenderHeads.Media.AVProVideo
{
	/// <summary>
	/// The layout adopted by the frame
	/// </summary>
	public enum StereoPacking
	{
		None,
		/// <summary>
		/// Two views share one frame, stacked vertically or placed side by side.
		/// </summary>
		TopBottom,
		LeftRight,
	}
}
