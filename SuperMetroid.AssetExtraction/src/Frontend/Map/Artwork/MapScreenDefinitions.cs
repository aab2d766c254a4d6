using System;

using SuperMetroid.Core.Frontend.Map.Artwork;
using SuperMetroid.Core.Progression;

namespace SuperMetroid.AssetExtraction.Frontend.Map.Artwork;

/// <summary>Memory pages making one map display screen renderable as a standalone image.</summary>
public abstract partial record MapScreenPageId
{
    public abstract string Name { get; }

    /// <summary>
    /// The world page's foreground.
    /// </summary>
    public sealed partial record WorldForeground : MapScreenPageId
    {
        /// <summary>
        /// A record without fields compares equal to any other instance, so a restored copy still
        /// equals Instance.
        /// </summary>
        public static WorldForeground Instance { get; } = new();

        public override string Name => "World.Foreground";
    }

    /// <summary>
    /// One area's world background page.
    /// </summary>
    public sealed partial record WorldBackground : MapScreenPageId
    {
        private readonly AreaId area;

        public WorldBackground(AreaId area)
        {
            this.area = MapScreens.RequireZebesArea(area);
        }

        public AreaId Area => area;

        /// <summary>
        /// Shares the "World." prefix with WorldForeground, so an area key of "Foreground" would
        /// repeat its Name.
        /// </summary>
        public override string Name => "World." + AreaIdKeys.Installed.Of(Area);
    }

    /// <summary>
    /// One area's room page.
    /// </summary>
    public sealed partial record RoomFrame : MapScreenPageId
    {
        private readonly AreaId area;

        public RoomFrame(AreaId area)
        {
            this.area = MapScreens.RequireZebesArea(area);
        }

        public AreaId Area => area;

        public override string Name => "Room." + AreaIdKeys.Installed.Of(Area);
    }
}

/// <summary>
/// The map screen pages: the world foreground, then each area's world background and room page.
/// </summary>
public static partial class MapScreens
{
    /// <summary>
    /// Foreground first, then each Zebes area's background before its room page: n areas yield 1 +
    /// 2n pages, e.g. 3 areas yield 7.
    /// </summary>
    public static System.Collections.Generic.IEnumerable<MapScreenPage> Pages()
    {
        yield return new MapScreenPage(MapScreenDefinitions.WorldForeground, 0x10, 0x2B0);

        foreach (AreaId area in AreaIds.Zebes)
        {
            yield return new MapScreenPage(MapScreenDefinitions.WorldBackground(area), 0x10, 0x60);
            yield return new MapScreenPage(MapScreenDefinitions.RoomFrame(area), 0x20, 0x100);
        }
    }

    /// <summary>
    /// Returns the area unchanged so constructors can check and assign in one statement.
    /// </summary>
    internal static AreaId RequireZebesArea(AreaId area)
    {
        if (!AreaIds.IsZebes(area))
            throw new ArgumentOutOfRangeException(nameof(area));

        return area;
    }
}

/// <summary>The map screen page identities the extractor and the picture sheets name.</summary>
public static partial class MapScreenDefinitions
{
    public static MapScreenPageId WorldForeground => MapScreenPageId.WorldForeground.Instance;

    public static MapScreenPageId WorldBackground(AreaId area) => new MapScreenPageId.WorldBackground(area);

    public static MapScreenPageId RoomFrame(AreaId area) => new MapScreenPageId.RoomFrame(area);
}
