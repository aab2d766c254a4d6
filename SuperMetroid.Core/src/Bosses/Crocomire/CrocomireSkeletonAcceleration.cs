using SuperMetroid.Core.Spatial;
using SuperMetroid.Core;

namespace SuperMetroid.Core.Bosses.Crocomire;

/// <summary>Per-update velocity change and whole-pixel speed cap for one phase of the skeleton's movement.</summary>
internal sealed partial record CrocomireSkeletonAcceleration(SignedSixteenSixteen PerUpdate, int MaximumWholePixels)
{
}
