/*
 * Defines the still open and closed images and the lowering and rising frame sequences of a
 * downward gate, with how long each frame is held. Closing runs from the open drawing down to
 * fully lowered. Reopening runs back up but ends on the quarter-lowered drawing, after which the
 * gate object plays the Open still. One frame in each sequence carries the movement marker that
 * sets off the sound and projectile effects.
 */
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Compatibility;

namespace SuperMetroid.Core.Rooms.RoomObjects;

/// <summary>The frames and timing of a downward gate's lowering and rising movement.</summary>
internal static partial class DownwardGateMovementDefinitions
{
    internal const int CloseDelay = 16;
    internal const int MovementFrameDuration = 16;
    /// <summary>
    /// The final movement frame is held longer than the others. Closing totals 4 × 16 + 24 = 88
    /// updates, and Reopening totals 3 × 16 + 24 = 72.
    /// </summary>
    internal const int LastMovementFrameDuration = 24;
    internal static readonly SoundRequestPriority MovementSoundPriority = SoundRequestPriority.Normal;

    internal static DownwardGateImage Open { get; } = new(
        DownwardGateObjectDraws.Family.Of(DownwardGateDraw.Open), 1);

    internal static DownwardGateImage Closed { get; } = new(
        DownwardGateObjectDraws.Family.Of(DownwardGateDraw.Closed), 1);

    /// <summary>
    /// The Lowering marker sits on the quarter-lowered frame, not on the first, still-open frame.
    /// Its effects therefore fire when the gate first shows as lowered.
    /// </summary>
    internal static System.Collections.Generic.IReadOnlyList<DownwardGateImage> Closing { get; } =
    [
        new(DownwardGateObjectDraws.Family.Of(DownwardGateDraw.Open), MovementFrameDuration),
        new(DownwardGateObjectDraws.Family.Of(DownwardGateDraw.QuarterLowered), MovementFrameDuration,
            DownwardGateMovement.Lowering),
        new(DownwardGateObjectDraws.Family.Of(DownwardGateDraw.HalfLowered), MovementFrameDuration),
        new(DownwardGateObjectDraws.Family.Of(DownwardGateDraw.ThreeQuartersLowered), MovementFrameDuration),
        new(DownwardGateObjectDraws.Family.Of(DownwardGateDraw.FullyLowered), LastMovementFrameDuration)
    ];

    /// <summary>
    /// The Rising marker is on the first frame, so rising effects start as soon as Reopening
    /// begins.
    /// </summary>
    internal static System.Collections.Generic.IReadOnlyList<DownwardGateImage> Reopening { get; } =
    [
        new(DownwardGateObjectDraws.Family.Of(DownwardGateDraw.FullyLowered), MovementFrameDuration,
            DownwardGateMovement.Rising),
        new(DownwardGateObjectDraws.Family.Of(DownwardGateDraw.ThreeQuartersLowered), MovementFrameDuration),
        new(DownwardGateObjectDraws.Family.Of(DownwardGateDraw.HalfLowered), MovementFrameDuration),
        new(DownwardGateObjectDraws.Family.Of(DownwardGateDraw.QuarterLowered), LastMovementFrameDuration)
    ];
}
