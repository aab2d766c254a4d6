/*
 * Holds twenty station draws in one fixed order: dim, lit and bright for the map, energy and
 * missile draws, the save draws, then retracted and extended draws for the right and left map and
 * resource sides.
 */
using static global::SuperMetroid.Core.Ensure;

using SuperMetroid.Core.Rooms.RoomObjects;

namespace SuperMetroid.AssetExtraction.Rooms;

/// <summary>
/// Installed ROM room-defined object definitions: the published order of the station draws.
/// </summary>
internal static partial class RoomObjectVisualIdDefinitions
{
    /// <summary>
    /// Only the field is readonly, not the array, so any write to an element changes the order that
    /// every reader of this field sees.
    /// </summary>
    internal static readonly StationDraw[] StationPublishedOrder =
    [
        StationDraw.MapDim,
        StationDraw.MapLit,
        StationDraw.MapBright,
        StationDraw.EnergyDim,
        StationDraw.EnergyLit,
        StationDraw.EnergyBright,
        StationDraw.MissileDim,
        StationDraw.MissileLit,
        StationDraw.MissileBright,
        StationDraw.SaveIdle,
        StationDraw.SaveLit,
        StationDraw.SaveDark,
        StationDraw.MapRightRetracted,
        StationDraw.MapRightExtended,
        StationDraw.MapLeftRetracted,
        StationDraw.MapLeftExtended,
        StationDraw.ResourceRightRetracted,
        StationDraw.ResourceRightExtended,
        StationDraw.ResourceLeftRetracted,
        StationDraw.ResourceLeftExtended,
    ];
}
