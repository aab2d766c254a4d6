using System.Collections.Generic;
using System.Linq;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Progression;

/// <summary>
/// State that lives for the run: game events, collected items, Zebetites destroyed,
/// defeated bosses, opened doors, explored maps, used save stations and acquired maps.
/// </summary>
public sealed partial class PersistentProgress : IStateGraphNode
{
    /// <summary>
    /// The number of Zebetites in the mother brain chamber, and so the largest
    /// legal value of <see cref="ZebetitesDestroyed"/>.
    /// </summary>
    public const int ZebetiteCount = 4;

    /// <summary>
    /// The number of Zebetites the player has destroyed this run.
    /// </summary>
    public int ZebetitesDestroyed
    {
        get;
        // Legal values run from 0 through ZebetiteCount (4). Overwrite and CopyFrom both assign
        // through this setter, so their values pass the same check.
        set => field = Ensure.BetweenInclusive(0, ZebetiteCount, value);
    }

    /*
     * Game events can be set or cleared on their own, so they are read and written
     * individually.
     */

    public bool HasEvent(StoryEvent storyEvent) =>
        Events.Contains(storyEvent);

    public void SetEvent(StoryEvent storyEvent) =>
        Events.Add(storyEvent);

    public void ClearEvent(StoryEvent storyEvent) =>
        Events.Remove(storyEvent);

    /*
     * Boss progress is a single mask per area rather than one flag per boss, so it is
     * read and replaced as a unit.
     */

    public DefeatedBosses BossesDefeatedIn(AreaId area) =>
        _defeatedBosses[area];

    /// <summary>
    /// Replaces the whole mask; to add one boss, combine it with BossesDefeatedIn first.
    /// </summary>
    public void SetDefeatedBosses(AreaId area, DefeatedBosses bosses) =>
        _defeatedBosses[area] = bosses;

    /// <summary>
    /// Whether the player has acquired the map for the area.
    /// </summary>
    public bool HasAreaMap(AreaId area) =>
        _acquiredMaps[area];

    public void SetAreaMap(AreaId area, bool acquired) =>
        _acquiredMaps[area] = acquired;

    /// <summary>
    /// Whether the player has explored the given map cell within the area.
    /// </summary>
    public bool IsExplored(AreaId area, Position16<MapTiles> cell) =>
        _explored[area].Contains(cell);

    public void SetExplored(AreaId area, Position16<MapTiles> cell, bool explored) =>
        _explored[area].Set(cell, explored);

    /// <summary>
    /// The cells explored within an area, for persistence and inspection.
    /// </summary>
    public IEnumerable<Position16<MapTiles>> ExploredCells(AreaId area) =>
        _explored[area].Cells;

    /// <summary>
    /// Replaces selected saved facts with a currently saved log's facts.
    /// </summary>
    public void Overwrite(ProgressionOverwrite overwrite)
    {
        // Checked before any state changes, so a null argument leaves this instance untouched.
        Ensure.NotNull(overwrite);

        Events.Overwrite(overwrite.Events);

        // A null count leaves the current one alone; zero is a real value and resets it.
        if (overwrite.ZebetitesDestroyed is { } zebetites)
        {
            ZebetitesDestroyed = zebetites;
        }

        // Only areas named in the overwrite change; every other area keeps its boss mask. Explored
        // cells are never touched here.
        foreach (var pair in overwrite.AreaBosses)
        {
            SetDefeatedBosses(pair.Key, pair.Value);
        }

        CollectedItems.Overwrite(overwrite.CollectedItems);
        OpenedDoors.Overwrite(overwrite.OpenedDoors);
        UsedStations.Overwrite(overwrite.UsedStations);

        // Map flags follow the same rule: unlisted areas keep their current value.
        foreach (var pair in overwrite.AreaMaps)
        {
            SetAreaMap(pair.Key, pair.Value);
        }
    }

    /// <summary>
    /// Makes this instance logically identical to <paramref name="source"/>.
    /// </summary>
    public void CopyFrom(PersistentProgress source)
    {
        Ensure.NotNull(source);

        Events.CopyFrom(source.Events);
        ZebetitesDestroyed = source.ZebetitesDestroyed;
        CollectedItems.CopyFrom(source.CollectedItems);
        OpenedDoors.CopyFrom(source.OpenedDoors);
        UsedStations.CopyFrom(source.UsedStations);

        // Each dictionary is built with a key for every area in AreaIds.All, so these lookups find
        // one.
        foreach (var area in AreaIds.All)
        {
            _defeatedBosses[area] = source._defeatedBosses[area];
            // Copies into this instance's own bitmap instead of taking the source's, so later
            // edits to either never reach the other.
            _explored[area].CopyFrom(source._explored[area]);
            _acquiredMaps[area] = source._acquiredMaps[area];
        }
    }

    /// <summary>
    /// Creates a complete deep copy.
    /// </summary>
    public PersistentProgress Copy()
    {
        // CopyFrom replaces every piece of state, so none of the fresh defaults survive.
        var copy = new PersistentProgress();
        copy.CopyFrom(this);

        return copy;
    }

    /*
    * Defeated bosses and explored maps apply to every area but are keyed by it.
    */

    private readonly Dictionary<AreaId, DefeatedBosses> _defeatedBosses =
        AreaIds.All.ToDictionary(
            area => area,
            _ => DefeatedBosses.None);

    /// <summary>
    /// Which maps the player has acquired, one per area.
    /// </summary>
    private readonly Dictionary<AreaId, bool> _acquiredMaps =
        AreaIds.All.ToDictionary(
            area => area,
            _ => false);

    /// <summary>
    /// Which cells each area's explored map bits cover, one bitmap per area.
    /// </summary>
    private readonly Dictionary<AreaId, ExploredMapCells> _explored =
        AreaIds.All.ToDictionary(
            area => area,
            _ => new ExploredMapCells());
}
