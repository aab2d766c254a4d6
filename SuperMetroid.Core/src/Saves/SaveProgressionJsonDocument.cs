/*
 * Describes one save's progression as a record whose members are all required and init-only, so
 * each must be set when it is created.
 */
using SuperMetroid.Core;
using SuperMetroid.Core.Map;
using SuperMetroid.Core.Progression;

namespace SuperMetroid.Core.Saves;

/// <summary>
/// Persists one save's progression state independently from current play state.
/// </summary>
public sealed partial record SaveProgressionJsonDocument : IStateGraphNode
{
    public required string[] Events { get; init; }

    /// <summary>
    /// Kept as a plain count, unlike the other members, which are arrays.
    /// </summary>
    public required int ZebetitesDestroyed { get; init; }

    public required SaveAreaBossesJsonDocument[] DefeatedBosses { get; init; }

    public required string[] CollectedItems { get; init; }

    public required string[] OpenedDoors { get; init; }

    public required string[] UsedStations { get; init; }

    /// <summary>
    /// Typed as AreaId values, while items, doors and stations are stored as strings.
    /// </summary>
    public required AreaId[] AcquiredMaps { get; init; }

    public required ExploredAreaJsonDocument[] ExploredAreas { get; init; }
}
