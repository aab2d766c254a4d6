using System.Collections.Generic;
using SuperMetroid.Core;
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Samus.Artwork;

namespace SuperMetroid.Core.Samus.Grapple;

/// <summary>
/// The grapple's effect animations, as data.
/// </summary>
[StateGraphCatalog(nameof(Endpoint), nameof(EndpointSegments), nameof(Rope), nameof(RopePictureBefore), nameof(RopeSegments))]
[StateGraph(typeof(GrappleRopePicture), typeof(GrappleRopePicture))]
internal static partial class GrappleAnimations
{
	/// <summary>The endpoint cycle's segments; each endpoint frame is held six draws.</summary>
	internal static AnimationSegments<GrappleEndpointSegment, GrappleEndpointFrame, NoAnimationCue> EndpointSegments { get; } = new(new Dictionary<GrappleEndpointSegment, AnimationBeat<GrappleEndpointFrame, NoAnimationCue>[]>
	{
		[GrappleEndpointSegment.Cycling] =
		[
			Show(GrappleEndpointFrame.Point, 6),
			Show(GrappleEndpointFrame.Orb, 6),
			Show(GrappleEndpointFrame.Ring, 6),
			Show(GrappleEndpointFrame.SparklingRing, 6),
		],
	});

	/// <summary>The endpoint's beat-cycled animation — the segments' whole cycle, restarting.</summary>
	internal static Animation<GrappleEndpointSegment> Endpoint { get; } = Animation<GrappleEndpointSegment>.Looping([EndpointSegments.Whole(GrappleEndpointSegment.Cycling)]);

	/// <summary>The rope's segments; each travelling frame is held five draws.</summary>
	internal static AnimationSegments<GrappleRopeSegment, GrappleRopePicture, NoAnimationCue> RopeSegments { get; } = new(new Dictionary<GrappleRopeSegment, AnimationBeat<GrappleRopePicture, NoAnimationCue>[]>
	{
		[GrappleRopeSegment.Travelling] = [Show(GrappleRopePicture.ThreeQuarters, 5), Show(GrappleRopePicture.Start, 5), Show(GrappleRopePicture.Quarter, 5), Show(GrappleRopePicture.Half, 5)],
	});

	/// <summary>The rope's animation — the travelling phase, looping.</summary>
	internal static Animation<GrappleRopeSegment> Rope { get; } = Animation<GrappleRopeSegment>.Looping([RopeSegments.Whole(GrappleRopeSegment.Travelling)]);

	/// <summary>
	/// The picture shown before each rope picture in the travelling cycle.
	/// </summary>
	internal static IReadOnlyDictionary<GrappleRopePicture, GrappleRopePicture> RopePictureBefore { get; } = new Dictionary<GrappleRopePicture, GrappleRopePicture>
	{
		[GrappleRopePicture.Start] = GrappleRopePicture.ThreeQuarters,
		[GrappleRopePicture.Quarter] = GrappleRopePicture.Start,
		[GrappleRopePicture.Half] = GrappleRopePicture.Quarter,
		[GrappleRopePicture.ThreeQuarters] = GrappleRopePicture.Half,
	};

	/// <summary>
	/// Wraps a picture as a single frame beat held for the given number of draws. The endpoint
	/// cycle is four frames of six draws, so it restarts every 24 draws. The rope cycle is four
	/// frames of five, so it restarts every 20. RopePictureBefore mirrors the rope order
	/// ThreeQuarters, Start, Quarter, Half and wraps from Start back to ThreeQuarters. Reordering
	/// or adding a rope beat means updating that map as well.
	/// </summary>
	private static AnimationBeat<T, NoAnimationCue> Show<T>(T picture, int draws) where T : struct
		=> new AnimationBeat<T, NoAnimationCue>.Frame(picture, draws);
}
