namespace FbIntegration
{
	/// <summary>
	/// Events sent to the PlayMaker state machines
	/// </summary>
	public enum PlaymakerEvents
	{
		/// <summary>
		/// None is the first member, so it is the default value of this enum.
		/// </summary>
		None,
		True,
		False,
		FsmInitialized,
		FbInitSuccess,
		FbInitError,
		FbLoggedInFalse,
		FbLoggedInTrue,
		FbLoggedInWithReadPermissions,
		FbLoggedInWithPublishPermissions,
		FbError,
		FbLinkWithPhotoShared,
		FbScreenshotShared,
		FbScreenshotTaken
	}
}
