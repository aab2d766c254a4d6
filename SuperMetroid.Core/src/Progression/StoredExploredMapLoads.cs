using SuperMetroid.Core.Compatibility;

namespace SuperMetroid.Core.Progression;

/// <summary>
/// Loads a <see cref="PersistentProgress"/>' Zebes explored-map tile sets into the
/// <see cref="StoredExploredMaps{TArea}"/>, and clears those stored maps for a new file,
/// for the demo, or together with the live map.
/// </summary>
internal static partial class StoredExploredMapLoads
{
    /// <summary>
    /// Creates one stored map for each area in AreaIds.All.
    /// </summary>
    internal static StoredExploredMaps<AreaId> PowerOn() =>
        new StoredExploredMaps<AreaId>([.. AreaIds.All]);

    internal static void LoadFile(StoredExploredMaps<AreaId> maps, PersistentProgress file)
    {
        Ensure.NotNull(maps, nameof(maps));
        Ensure.NotNull(file, nameof(file));
        // Only Zebes areas take the file's explored tiles. Every other area's stored map is
        // cleared, so no earlier file's tiles remain there.
        foreach (AreaId area in AreaIds.All)
            if (AreaIds.IsZebes(area))
                maps.LoadStoredMap(area, file.ExploredCells(area));
            else
                maps.ClearStoredMap(area);
    }

    internal static void ClearForNewFile(StoredExploredMaps<AreaId> maps)
    {
        Ensure.NotNull(maps, nameof(maps));
        foreach (AreaId area in AreaIds.All)
            maps.ClearStoredMap(area);
    }

    /// <summary>
    /// Clears the stored maps first, then the live map.
    /// </summary>
    internal static void ClearAll(StoredExploredMaps<AreaId> maps)
    {
        ClearForNewFile(maps);
        maps.ClearLiveMap();
    }

    /// <summary>
    /// Clears only Zebes areas. Other stored maps and the live map are left as they are.
    /// </summary>
    internal static void ClearForDemo(StoredExploredMaps<AreaId> maps)
    {
        Ensure.NotNull(maps, nameof(maps));
        foreach (AreaId area in AreaIds.Zebes)
            maps.ClearStoredMap(area);
    }
}
