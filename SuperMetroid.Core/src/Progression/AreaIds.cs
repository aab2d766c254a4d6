using System.Collections.Generic;
using System.Linq;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Progression;

/// <summary>
/// The map areas of Super Metroid, including Ceres.
/// </summary>
public static partial class AreaIds
{
    public static IReadOnlyList<AreaId> All { get; } =
    [
        AreaId.Crateria,
        AreaId.Brinstar,
        AreaId.Norfair,
        AreaId.WreckedShip,
        AreaId.Maridia,
        AreaId.Tourian,
        AreaId.Ceres,
    ];

    /// <summary>The areas on Zebes, in the order of <see cref="All"/>; Ceres is not Zebes.</summary>
    public static IReadOnlyList<AreaId> Zebes { get; } =
        [.. All.Where(area => area is not AreaId.Ceres)];

    public static bool IsZebes(AreaId area) => area is not AreaId.Ceres;

    /// <summary>
    /// The Zebes area for an area; false for Ceres.
    /// </summary>
    public static bool IsZebes(AreaId area, out ZebesArea zebes) =>
        ZebesOf.TryGetValue(area, out zebes);

    /// <summary>
    /// The area of a Zebes area.
    /// </summary>
    public static AreaId Area(ZebesArea zebes) => ZebesAreas[zebes];

    static IdentityTable<ZebesArea, AreaId>? zebesAreas;
    static IdentityTable<ZebesArea, AreaId> ZebesAreas => zebesAreas ??= new(
        new Dictionary<ZebesArea, AreaId>
        {
            [ZebesArea.Crateria] = AreaId.Crateria,
            [ZebesArea.Brinstar] = AreaId.Brinstar,
            [ZebesArea.Norfair] = AreaId.Norfair,
            [ZebesArea.WreckedShip] = AreaId.WreckedShip,
            [ZebesArea.Maridia] = AreaId.Maridia,
            [ZebesArea.Tourian] = AreaId.Tourian,
        }
    );

    static Dictionary<AreaId, ZebesArea>? zebesOf;
    /// <summary>
    /// Built by inverting ZebesAreas, so the two maps cannot disagree. Ceres has no entry, so its
    /// lookup fails.
    /// </summary>
    static Dictionary<AreaId, ZebesArea> ZebesOf => zebesOf ??= ZebesAreas.ToDictionary(
        entry => entry.Value,
        entry => entry.Key
    );

    internal static AreaDefinition Of(AreaId area) => AreaDefinitions.Areas[area];

    /// <summary>
    /// Areas not gated by a boss always have power; Wrecked Ship has power only once its boss is
    /// defeated.
    /// </summary>
    internal static bool HasPower(AreaId area, bool areaBossDefeated) =>
        !Of(area).PoweredFromBossDefeat || areaBossDefeated;
}

/// <summary>
/// The dimensions of every Super Metroid map, in map tiles.
/// </summary>
public static partial class AreaMapSize
{
    public const int WidthInMapTiles = 64;
    public const int HeightInMapTiles = 32;

    public static Extent16<MapTiles> Extent => new(WidthInMapTiles, HeightInMapTiles);

    /// <summary>
    /// Wraps any column into 0..63, negatives included: -1 becomes 63 and 64 becomes 0. The second
    /// add offsets C#'s negative remainder.
    /// </summary>
    public static int WrapColumn(int column) =>
        ((column % WidthInMapTiles) + WidthInMapTiles) % WidthInMapTiles;

    /// <summary>
    /// Rows are bounds-checked, not wrapped like columns.
    /// </summary>
    public static bool ContainsRow(int row) => row >= 0 && row < HeightInMapTiles;
}
