namespace SuperMetroid.Core.Bosses.Ridley;

using SuperMetroid.Core.Spatial;

/// <summary>The shaft's turning limits, which face the direction Ridley is turned toward.</summary>
internal static partial class RidleyTailReach
{
    /// <summary>
    /// Read from the table on each call; the tail state keeps its own copy, starting at the
    /// left-facing value, which changes only when reassigned.
    /// </summary>
    internal static RidleyTailAngle MinimumClockwise(RidleyFacing facing) =>
        RidleyTailDefinitions.MinimumClockwiseAngles[facing];

    internal static RidleyTailAngle MaximumCounterClockwise(RidleyFacing facing) =>
        RidleyTailDefinitions.MaximumCounterClockwiseAngles[facing];

    /// <summary>Whether a steering direction points through the body, which the shaft never aims at.</summary>
    internal static bool AimsThroughBody(TrigonometryAngle direction) =>
        direction >= RidleyTailDefinitions.ForbiddenForwardStart &&
        direction < RidleyTailDefinitions.ForbiddenForwardEnd;
}
