/*
 * Limits how far Samus's recorded previous position may lag behind her current position, to fewer
 * than 12 pixels on each axis. BeginFrame stores the frame's checkpoint, and
 * CapSamusScrollingSpeed then reads the previous position at that checkpoint and rewrites
 * whichever axes lag too far.
 */
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Samus.Movement;

/// <summary>
/// Owns camera-speed cap for Samus per frame.
/// </summary>
internal sealed partial class SamusScrollCap
{
    /// <summary>
    /// Starts as SincePlacement, which cannot be a SamusScrolledCheckpoint because that record is
    /// sealed, so no capping happens until BeginFrame supplies one.
    /// </summary>
    private SamusScrollCheckpoint _samusPreviousPositionCheckpoint = SamusScrollCheckpoint.SincePlacement;

    internal void BeginFrame(SamusScrollCheckpoint samusPreviousPositionCheckpoint) =>
        _samusPreviousPositionCheckpoint = samusPreviousPositionCheckpoint;

    internal void CapSamusScrollingSpeed(SamusState samus)
    {
        if (_samusPreviousPositionCheckpoint is not SamusScrolledCheckpoint samusScrolled)
        {
            return;
        }

        Position16<RoomPixels> samusSinceCheckpoint = samus.PeekPreviousPosition(samusScrolled.Point);

        // Each axis is capped on its own, so Y may be rewritten while X is left alone.
        int? cappedY = CappedPreviousPosition(samus.Position.Y.Whole, samusSinceCheckpoint.Y);
        if (cappedY is int cappedYPosition)
        {
            samus.WritePreviousYPosition(cappedYPosition);
        }

        int? cappedX = CappedPreviousPosition(samus.Position.X.Whole, samusSinceCheckpoint.X);
        if (cappedX is int cappedXPosition)
        {
            samus.WritePreviousXPosition(cappedXPosition);
        }
    }

    /// <summary>
    /// Returns null when the offset is under 12 pixels; otherwise returns a value 12 pixels from
    /// position on the previous side. Position 100 with previous 80 gives 88, with previous 120
    /// gives 112, and an offset of exactly 12 returns the previous value unchanged.
    /// </summary>
    private static int? CappedPreviousPosition(int position, int previous)
    {
        const int CameraScrollLimitPixels = 12;
        int offset = position - previous;
        return int.Abs(offset) < CameraScrollLimitPixels
            ? null
            : position - int.CopySign(CameraScrollLimitPixels, offset);
    }
}

public abstract partial record SamusScrollCheckpoint
{
    private protected SamusScrollCheckpoint()
    {
    }

    public static SamusScrollCheckpoint SincePlacement { get; } = new SamusCameraPlacedCheckpoint();

    public static SamusScrollCheckpoint At(FixedPosition<RoomPixels> point) => new SamusScrolledCheckpoint(point);
}

public sealed partial record SamusScrolledCheckpoint(FixedPosition<RoomPixels> Point) : SamusScrollCheckpoint;
