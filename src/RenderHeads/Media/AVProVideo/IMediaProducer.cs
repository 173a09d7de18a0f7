using UnityEngine;

namespace RenderHeads.Media.AVProVideo
{
	/// <summary>
	/// Can take in media from a MediaPlayer and texture from anywhere too  
	/// </summary>
	public interface IMediaProducer
	{
		/// <summary>
		/// Returns a Texture that is linked to the media or misc. source that it represents.
		/// </summary>
		Texture GetTexture();

		/// <summary>
		/// Frame Count for Texture producer Texture Video frame count.
		/// </summary>
		int GetTextureFrameCount();

		/// <summary>
		/// Tells the caller whether the texture from GetTexture() must be flipped vertically before
		/// it is shown.
		/// </summary>
		bool RequiresVerticalFlip();
	}
}
