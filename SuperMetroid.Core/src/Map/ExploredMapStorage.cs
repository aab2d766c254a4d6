using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Map;

/// <summary>Decides which explored map tiles are kept when progress is stored.</summary>
public static partial class ExploredMapStorage
{
    /// <summary>
    /// Copies the progress, keeping an explored tile only in Zebes areas and only where the
    /// saved exploration runs keep it for that area's map; every other explored tile is cleared.
    /// </summary>
    public static PersistentProgress Retained(PersistentProgress progress, IAreaMapSource maps)
    {
        Ensure.NotNull(progress, nameof(progress));
        IAreaMapSource areaMaps = Ensure.NotNull(maps, nameof(maps));
        // Works on a copy, so the caller's progress is not changed. The loop reads cells from the
        // original.
        PersistentProgress retained = progress.Copy();
        foreach (AreaId area in AreaIds.All)
        {
            // Non-Zebes areas get no view, so every explored tile in them is cleared.
            IAreaMapView? view = AreaIds.IsZebes(area) ? areaMaps.Get(area) : null;
            // Only tiles explored in the original are visited, so this step can clear tiles but
            // never adds one.
            foreach (Position16<MapTiles> cell in progress.ExploredCells(area))
                retained.SetExplored(
                    area,
                    cell,
                    view is not null
                        && SavedMapExplorationRuns.IsKept(view.IsDiscoverable, cell)
                );
        }
        return retained;
    }
}
