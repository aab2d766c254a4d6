/*
 * Returns one of three stored x values for Ridley's facing, including mid-turn, and throws
 * InvalidOperationException for any undefined facing value.
 */
using System;

namespace SuperMetroid.Core.Bosses.Ridley;

internal readonly partial record struct RidleyFacedX(int FacingLeft, int Turning, int FacingRight)
{
    internal int For(RidleyFacing facing) => facing switch
    {
        RidleyFacing.Left => FacingLeft,
        RidleyFacing.Turning => Turning,
        RidleyFacing.Right => FacingRight,
        _ => throw new InvalidOperationException($"Undefined {nameof(RidleyFacing)} {facing}."),
    };
}
