namespace RenderHeads.Media.AVProVideo
{
	/// <summary>
	/// Common accessor to all the component parts of MediaPlayer
	/// </summary>
	public interface IMediaPlayer
	{
		/// <summary>
		/// Media Player should call IMediaPlayer.Update().  This will be handled by the MediaPlayer as it will be registered on OpenVideoFromBuffer().
		/// </summary>
		void Update();
		/// <summary>
		/// Media Player should call to IMediaPlayer.Render().  This will be handled by the MediaPlayer as it will be registered on OpenVideoFromBuffer().
		/// </summary>
		void Render();
	}
}
