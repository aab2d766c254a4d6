using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Compatibility;

/// <summary>
/// Probes that run the room's full collision do not decide direction themselves and do
/// not change lookahead.
/// </summary>
/// <remarks>
/// <para>The ledge probe keeps only the standing position's whole pixel, and the
/// lookahead probe keeps the moved position but steps back by the room's own
/// lookahead.</para>
/// </remarks>
public static partial class ProbeMovementKept
{
    /// <summary>The ledge probe's result, over the standing position's whole pixel.</summary>
    public static FixedPosition<RoomPixels> AfterLedgeProbe(
        FixedPosition<RoomPixels> standing, FixedPosition<RoomPixels> probed) =>
        probed.WithWhole(standing.Whole);

    /// <summary>The lookahead probe's scratch position, before its tests read the room.</summary>
    public static FixedPosition<RoomPixels> AfterLookaheadProbe(
        FixedPosition<RoomPixels> probed, Offset16<RoomPixels> lookahead) =>
        probed - lookahead;
}
