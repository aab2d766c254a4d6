using System;
using System.Collections.Generic;
using SuperMetroid.Core.Assets;

namespace SuperMetroid.Core.Samus.Artwork;

/// <summary>
/// The installed endpoint graphics.
/// </summary>
[StateGraphCatalog]
public static partial class GrappleSheetDefinitions
{
	/// <summary>
	/// Four tip pictures, in the order the endpoint graphics are installed.
	/// </summary>
	public static IReadOnlyList<GrappleEndpointFrame> Endpoint { get; } =
		[
			GrappleEndpointFrame.Point,
			GrappleEndpointFrame.Orb,
			GrappleEndpointFrame.Ring,
			GrappleEndpointFrame.SparklingRing,
		];

	/// <summary>The installed rope graphics: a band cut apart into its four pictures in each of its
	/// three slopes, starting at the anchor end.</summary>
	public static IReadOnlyList<GrappleRopePicture> RopePattern { get; } =
		[
			GrappleRopePicture.Start,
			GrappleRopePicture.Quarter,
			GrappleRopePicture.Half,
			GrappleRopePicture.ThreeQuarters,
		];

	/// <summary>The slopes the installed rope bands are cut at. A slope that is one another run turned
	/// around is that run's band turned around, so it is not one more band.</summary>
	public static IReadOnlyList<GrappleRopeOrientation> RopeOrientations { get; } =
		[
			GrappleRopeOrientation.Horizontal,
			GrappleRopeOrientation.Diagonal,
			GrappleRopeOrientation.Vertical,
		];

	/// <summary>
	/// Covers every mix of the Horizontal and Vertical flags, so any mirror made of those two alone
	/// has a name. A value that sets any other flag has no entry here.
	/// </summary>
	internal static readonly IdentityTable<SpriteMirror, string> MirrorNames =
		new(new Dictionary<SpriteMirror, string>
		{
			[SpriteMirror.None] = "Unmirrored",
			[SpriteMirror.Horizontal] = "MirroredHorizontally",
			[SpriteMirror.Vertical] = "MirroredVertically",
			[SpriteMirror.Horizontal | SpriteMirror.Vertical] = "MirroredBothWays",
		});
}
