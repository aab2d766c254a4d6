/*
 * Represents a station's reward as nested records: a refill carrying a StationRefill, or one
 * shared area-map instance.
 */
using SuperMetroid.Core;

namespace SuperMetroid.Core.Rooms.RoomObjects;

internal abstract partial record StationReward
{
    private StationReward() { }

    internal static StationReward AreaMap { get; } = new AreaMapReward();

    internal sealed partial record Refills(StationRefill Refill) : StationReward;

    private sealed partial record AreaMapReward() : StationReward;

    /// <summary>
    /// Refills report true, and the area-map reward reports false.
    /// </summary>
    internal bool ReleasesAtActivation => this is Refills;
}
