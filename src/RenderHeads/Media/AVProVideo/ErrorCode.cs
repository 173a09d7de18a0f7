namespace RenderHeads.Media.AVProVideo
{
	/// <summary>
	/// List of possible errors that can be returned by the plugin
	/// </summary>
	public enum ErrorCode
	{
		/// <summary>
		/// None is zero, so the default value of this enum means no error.
		/// </summary>
		None = 0,
		LoadFailed = 100,
	}
}
