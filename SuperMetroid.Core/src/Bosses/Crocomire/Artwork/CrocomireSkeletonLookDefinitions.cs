/*
 * Holds a baring duration of 6 and the Skeleton look drawn from Crocomire's encounter artwork.
 */
using SuperMetroid.Core.Assets;

namespace SuperMetroid.Core.Bosses.Crocomire.Artwork;

internal static partial class CrocomireSkeletonLookDefinitions
{
	internal const int BaringDuration = 6;

	internal static EncounterLook SkeletonLook { get; } =
		new(EncounterArtwork.Crocomire, "Skeleton");
}
