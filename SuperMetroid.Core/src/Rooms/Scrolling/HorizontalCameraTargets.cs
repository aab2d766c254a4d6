/*
 * Computes the horizontal camera target as an offset from the room or page left edge for a
 * camera-distance mode and facing, before clamping; the constants below supply the per-mode values
 * that Offset combines.
 */
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Rooms.Scrolling;

/// <summary>Constants for the horizontal camera targets.</summary>
internal static partial class HorizontalCameraTargetDefinitions
{
    /// <summary>
    /// Shifts the normal-tracking target away from the 128 centre, in a direction chosen by the
    /// reversed facing.
    /// </summary>
    internal const int NormalTrackingLead = 32;
    internal const int BossTrackingFacingRightX = 64;
    internal const int BossTrackingFacingLeftX = 80;
    /// <summary>
    /// Subtracted from 256, giving a right-edge target of 224.
    /// </summary>
    internal const int RightEdgeInset = 32;
}

/// <summary>Horizontal targets for the owning camera-distance mode, before clamping rules.</summary>
internal static partial class HorizontalCameraTargets
{
    /// <summary>Returns the target offset from the room/page left edge.</summary>
    /// <para>Topological type: <c>CameraDistanceMode × HorizontalDirection -> Int32</c>.</para>
    internal static int Offset(
        CameraDistanceMode mode,
        HorizontalDirection facing
    )
    {
        // Boss tracking picks 64 when facing right and 80 otherwise; any undefined mode throws
        // InvalidOperationException instead of returning an offset.
        return mode switch
        {
                CameraDistanceMode.NormalTracking => 128
                        + TowardDirection.Toward(
                                HorizontalCameraTargetDefinitions.NormalTrackingLead,
                                HorizontalDirectionTurns.Reversed(facing)
                        ),
                CameraDistanceMode.BossTracking => facing == HorizontalDirection.Right
                        ? HorizontalCameraTargetDefinitions.BossTrackingFacingRightX
                        : HorizontalCameraTargetDefinitions.BossTrackingFacingLeftX,
                CameraDistanceMode.RightEdge => 256
                        - HorizontalCameraTargetDefinitions.RightEdgeInset,
                _ => throw new InvalidOperationException(
                        $"Undefined {nameof(CameraDistanceMode)} {mode}.")
        };
    }
}
