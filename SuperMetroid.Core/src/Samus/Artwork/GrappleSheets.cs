using SuperMetroid.Core.Assets;

namespace SuperMetroid.Core.Samus.Artwork;

/// <summary>
/// The frame keys the grapple sheets name their pictures with.
/// </summary>
public static partial class GrappleSheets
{
	/// <summary>The frame key a grapple endpoint graphic is under.</summary>
	public static string EndpointFrame(GrappleEndpointFrame frame) =>
		"Endpoint." + GrappleEndpointFrameKeys.Installed.Of(frame);

	/// <summary>The frame key a tether picture is under: the slope it is cut at, what it shows of its band,
	/// and how it is mirrored.</summary>
	public static string RopeFrame(
		GrappleRopeOrientation orientation,
		GrappleRopePicture picture,
		SpriteMirror mirror) =>
		"Rope." +
		GrappleRopeOrientationKeys.Installed.Of(orientation) + "." +
		GrappleRopePictureKeys.Installed.Of(picture) + "." +
		MirrorName(mirror);

	/// <summary>
	/// Every rope key ends in one of the four names from MirrorNames, as in
	/// "Rope.&lt;slope&gt;.&lt;picture&gt;.MirroredBothWays".
	/// </summary>
	private static string MirrorName(SpriteMirror mirror) =>
		GrappleSheetDefinitions.MirrorNames[mirror];
}
