namespace SuperMetroid.Core.Progression;

/// <summary>
/// What loading a saved game writes over the progression: the decided story
/// events, the zebetites destroyed, the bosses defeated per area, the decided
/// items, doors and stations, the area maps and the way the game starts up.
/// </summary>
public sealed partial record ProgressionOverwrite(
    DecidedFlags<StoryEvent> Events,
    int? ZebetitesDestroyed,
    IReadOnlyDictionary<AreaId, DefeatedBosses> AreaBosses,
    DecidedFlags<ItemLocation> CollectedItems,
    DecidedFlags<LockedDoor> OpenedDoors,
    DecidedFlags<LoadStation> UsedStations,
    IReadOnlyDictionary<AreaId, bool> AreaMaps,
    SaveStartupRoute? SavedStartupRoute) : IStateGraphNode;
