/*
 * Holds one table from each of twenty station draw stages to a hyphenated string key, built once
 * during static initialization and wrapped in InstalledKeys. StationFrameDefinitions.Frames lists
 * the same twenty stages, so a stage added to only one table ends up with a key but no cells, or
 * the reverse.
 */
namespace SuperMetroid.AssetExtraction.Rooms;

using SuperMetroid.Core;
using SuperMetroid.Core.Rooms.RoomObjects;

/// <summary>One asset key per stage the station displays draw.</summary>
internal static partial class StationDrawKeys
{
    /// <summary>
    /// Keys read object, then side for arms, then state, as in map-left-extended; the indexer form
    /// lets a repeated stage overwrite the earlier key without throwing.
    /// </summary>
    internal static InstalledKeys<StationDraw> Installed { get; } = new(new Dictionary<StationDraw, string>
    {
        [StationDraw.MapDim] = "map-dim",
        [StationDraw.MapLit] = "map-lit",
        [StationDraw.MapBright] = "map-bright",
        [StationDraw.EnergyDim] = "energy-dim",
        [StationDraw.EnergyLit] = "energy-lit",
        [StationDraw.EnergyBright] = "energy-bright",
        [StationDraw.MissileDim] = "missile-dim",
        [StationDraw.MissileLit] = "missile-lit",
        [StationDraw.MissileBright] = "missile-bright",
        [StationDraw.SaveIdle] = "save-idle",
        [StationDraw.SaveLit] = "save-lit",
        [StationDraw.SaveDark] = "save-dark",
        [StationDraw.MapRightRetracted] = "map-right-retracted",
        [StationDraw.MapRightExtended] = "map-right-extended",
        [StationDraw.MapLeftRetracted] = "map-left-retracted",
        [StationDraw.MapLeftExtended] = "map-left-extended",
        [StationDraw.ResourceRightRetracted] = "resource-right-retracted",
        [StationDraw.ResourceRightExtended] = "resource-right-extended",
        [StationDraw.ResourceLeftRetracted] = "resource-left-retracted",
        [StationDraw.ResourceLeftExtended] = "resource-left-extended",
    });
}
