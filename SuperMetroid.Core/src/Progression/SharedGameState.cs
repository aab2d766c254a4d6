/*
 * Holds the game-global state: a PersistentProgress, the shared random source, stored explored
 * maps, the earthquake sound delay and the saved startup route. Most methods only forward to
 * Progress, so the flags live there. Exploring a map tile is the exception and writes both
 * Progress and the live map in StoredExploredMaps. Boss records are bit sets combined per area,
 * and Overwrite replaces progress in place.
 */
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Progression;

/// <summary>
/// Game-global flags and counters: collected items, opened doors, story events, bosses, map tiles,
/// pseudo-random state.
/// </summary>
public sealed partial class SharedGameState : IStateGraphNode
{
    /// <summary>
    /// Chains to the full constructor with no earthquake sound delay and with stored maps from
    /// StoredExploredMapLoads.PowerOn, which lists every area in AreaIds.All.
    /// </summary>
    public SharedGameState(SharedRandom random)
        : this(random, PowerOnEarthquakeSoundDelay.None, StoredExploredMapLoads.PowerOn())
    {
    }

    /// <summary>
    /// Starts as MainGame and changes only through LoadSavedStartupRoute, which Overwrite also
    /// uses.
    /// </summary>
    public SaveStartupRoute SavedStartupRoute { get; private set; } = SaveStartupRoute.MainGame;
    /// <summary>
    /// Built once with the state and never replaced, so Overwrite changes this same object.
    /// </summary>
    public PersistentProgress Progress { get; } = new();

    public SharedGameState(
        SharedRandom random,
        PowerOnEarthquakeSoundDelay earthquakeSoundDelay,
        StoredExploredMaps<AreaId> storedExploredMaps
    )
    {
        Random = Ensure.NotNull(random, nameof(random));
        EarthquakeSoundDelay = Ensure.NotNull(earthquakeSoundDelay, nameof(earthquakeSoundDelay));
        StoredExploredMaps = Ensure.NotNull(storedExploredMaps, nameof(storedExploredMaps));
    }

    public StoredExploredMaps<AreaId> StoredExploredMaps { get; }
    public PowerOnEarthquakeSoundDelay EarthquakeSoundDelay { get; }

    public void LoadSavedStartupRoute(SaveStartupRoute route)
    {
        SavedStartupRoute = route;
    }

    /// <summary>
    /// Progress is overwritten first. A null SavedStartupRoute in the overwrite keeps the current
    /// route.
    /// </summary>
    internal void Overwrite(ProgressionOverwrite overwrite)
    {
        Ensure.NotNull(overwrite, nameof(overwrite));
        Progress.Overwrite(overwrite);
        if (overwrite.SavedStartupRoute is { } savedStartupRoute)
            LoadSavedStartupRoute(savedStartupRoute);
    }

    public SharedRandom Random { get; }
    /// <summary>
    /// Calls Random.Read, while NextRandom below calls Random.Generate, a different call on the
    /// same SharedRandom.
    /// </summary>
    public int RandomNumber => Random.Read();

    internal void StirRandomForLiquidWave()
    {
        Random.StirForLiquidWave();
    }

    public int NextRandom() => Random.Generate();

    public void RecordBossesDefeated(AreaId area, DefeatedBosses bosses)
    {
        // ORs the bits in, so bosses already recorded stay. For example, stored 0b01 with bosses
        // 0b10 gives 0b11.
        Progress.SetDefeatedBosses(area, Progress.BossesDefeatedIn(area) | bosses);
    }

    public void ForgetBossesDefeated(AreaId area, DefeatedBosses bosses)
    {
        // Clears only the given bits. For example, stored 0b11 with bosses 0b01 leaves 0b10.
        Progress.SetDefeatedBosses(area, Progress.BossesDefeatedIn(area) & ~bosses);
    }

    /// <summary>
    /// True when at least one given bit is set, so an empty bosses value always gives false.
    /// </summary>
    public bool HasDefeatedAnyOf(AreaId area, DefeatedBosses bosses) =>
        (Progress.BossesDefeatedIn(area) & bosses) != 0;

    public DefeatedBosses BossesDefeatedIn(AreaId area) => Progress.BossesDefeatedIn(area);

    public void SetEvent(StoryEvent storyEvent) => Progress.SetEvent(storyEvent);

    public void ClearEvent(StoryEvent storyEvent) => Progress.ClearEvent(storyEvent);

    public bool HasEvent(StoryEvent storyEvent) => Progress.HasEvent(storyEvent);

    public bool HasCollectedItem(ItemLocation location) =>
        Progress.CollectedItems.Contains(location);

    public void CollectItem(ItemLocation location) => Progress.CollectedItems.Add(location);

    public bool HasOpenedDoor(LockedDoor door) => Progress.OpenedDoors.Contains(door);

    public void OpenDoor(LockedDoor door) => Progress.OpenedDoors.Add(door);

    /// <summary>
    /// Writes the tile to Progress and to the live map in StoredExploredMaps, so the two agree.
    /// Skipping either would leave them out of step.
    /// </summary>
    public void MarkExploredMapTile(AreaId area, Position16<MapTiles> cell)
    {
        Progress.SetExplored(area, cell, true);
        StoredExploredMaps.MarkLiveMapCell(cell);
    }

    public bool IsMapTileExplored(AreaId area, Position16<MapTiles> cell) =>
        Progress.IsExplored(area, cell);

    public void MarkSaveStationUsed(LoadStation station) => Progress.UsedStations.Add(station);

    public bool HasAreaMap(AreaId area) => Progress.HasAreaMap(area);

    /// <summary>
    /// Only ever passes true, so nothing here clears acquisition.
    /// </summary>
    public void SetAreaMapAcquired(AreaId area) => Progress.SetAreaMap(area, true);
}
