/*
 * Enums for platforms: the platform kind, segments per kind, vertical art, and whether a platform
 * rises or sinks. None of them holds any logic.
 */
namespace SuperMetroid.Core.Enemies.Platforms;

/// <summary>
/// Platform variants.
/// </summary>
internal enum PlatformKind
{
    Tripper,
    SuspensorPlatform,
}

/// <summary>
/// Suspensor platform members come first, so SuspensorPlatformHeadingLeft is zero. Reordering the
/// members shifts every stored numeric value.
/// </summary>
internal enum PlatformSegment
{
    SuspensorPlatformHeadingLeft,
    SuspensorPlatformLights,
    SuspensorPlatformHeadingRight,
    TripperMovingLeft,
    TripperHoveringLeft,
    TripperMovingRight,
    TripperHoveringRight,
    TripperStillMovingLeft,
    TripperThrustingLeft,
    TripperStillMovingRight,
    TripperThrustingRight,
}

public enum PlatformVerticalArt
{
    Moving,
    Still,
}

public enum PlatformVerticalMovement
{
    Rising,
    Sinking,
}
