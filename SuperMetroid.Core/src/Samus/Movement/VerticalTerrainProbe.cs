/*
 * Bundles the inputs of a vertical terrain probe: displacement, scan direction, bomb-block
 * breaking, door-block meeting and Observes. Every member is required, so initializers must set
 * all five.
 */
using SuperMetroid.Core;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Samus.Movement;

internal readonly partial record struct VerticalTerrainProbe
{
    public required SignedSixteenSixteen Displacement { get; init; }
    public required bool ScanLeftToRight { get; init; }
    public required bool CanBreakBombBlocks { get; init; }
    public required DoorBlockMeeting DoorBlocks { get; init; }
    public required bool Observes { get; init; }
}
