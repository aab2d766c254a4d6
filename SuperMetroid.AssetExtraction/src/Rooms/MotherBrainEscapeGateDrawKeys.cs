/*
 * Maps each of the escape gate's three draws (open, half-closed and closed) to its string key,
 * wrapped as installed keys.
 */
using SuperMetroid.Core;
using SuperMetroid.Core.Rooms.RoomObjects;

namespace SuperMetroid.AssetExtraction.Rooms;

/// <summary>The keys of the escape gate's draws.</summary>
internal static partial class MotherBrainEscapeGateDrawKeys
{
    internal static InstalledKeys<MotherBrainEscapeGateDraw> Installed { get; } = new(new Dictionary<MotherBrainEscapeGateDraw, string>
    {
        [MotherBrainEscapeGateDraw.Open] = "open",
        [MotherBrainEscapeGateDraw.HalfClosed] = "half-closed",
        [MotherBrainEscapeGateDraw.Closed] = "closed",
    });
}
