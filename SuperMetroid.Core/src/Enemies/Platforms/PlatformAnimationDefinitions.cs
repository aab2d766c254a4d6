/*
 * Holds the lookup table from platform pose to animation segment that
 * PlatformAnimationChoices.SelectAnimation reads. It has eight entries, one for each mix of the
 * two kinds, two vertical arts and two directions shown.
 */
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Platforms;

internal static partial class PlatformAnimationDefinitions {
    /// <summary>
    /// A suspensor platform ignores vertical art, so Moving and Still share a segment and only
    /// direction picks it. A tripper has its own segment for each of the four cases. Lookups build
    /// a fresh PlatformPose, so the key type must compare by value for them to find these entries.
    /// </summary>
    internal static readonly Dictionary<PlatformPose, PlatformSegment> Animations = new() {
        [new(
            PlatformKind.SuspensorPlatform,
            PlatformVerticalArt.Moving,
            HorizontalDirection.Left)
        ] = PlatformSegment.SuspensorPlatformHeadingLeft,
        [new(
            PlatformKind.SuspensorPlatform,
            PlatformVerticalArt.Moving,
            HorizontalDirection.Right)
        ] = PlatformSegment.SuspensorPlatformHeadingRight,
        [new(
            PlatformKind.SuspensorPlatform,
            PlatformVerticalArt.Still,
            HorizontalDirection.Left)
        ] = PlatformSegment.SuspensorPlatformHeadingLeft,
        [new(
            PlatformKind.SuspensorPlatform,
            PlatformVerticalArt.Still,
            HorizontalDirection.Right)
        ] = PlatformSegment.SuspensorPlatformHeadingRight,
        [new(PlatformKind.Tripper, PlatformVerticalArt.Moving, HorizontalDirection.Left)] =
            PlatformSegment.TripperMovingLeft,
        [new(PlatformKind.Tripper, PlatformVerticalArt.Moving, HorizontalDirection.Right)] =
            PlatformSegment.TripperMovingRight,
        [new(PlatformKind.Tripper, PlatformVerticalArt.Still, HorizontalDirection.Left)] =
            PlatformSegment.TripperStillMovingLeft,
        [new(PlatformKind.Tripper, PlatformVerticalArt.Still, HorizontalDirection.Right)] =
            PlatformSegment.TripperStillMovingRight,
    };
}
