/*
 * Names each picture the station displays can show: three brightness stages each for the map,
 * energy, missile and save stations, then left- and right-facing retracted and extended states for
 * map and resource stations.
 */
namespace SuperMetroid.Core.Rooms.RoomObjects;

/// <summary>The stages the station displays draw.</summary>
public enum StationDraw
{
    MapDim,
    MapLit,
    MapBright,
    EnergyDim,
    EnergyLit,
    EnergyBright,
    MissileDim,
    MissileLit,
    MissileBright,
    SaveIdle,
    SaveLit,
    SaveDark,
    MapRightRetracted,
    MapRightExtended,
    MapLeftRetracted,
    MapLeftExtended,
    ResourceRightRetracted,
    ResourceRightExtended,
    ResourceLeftRetracted,
    ResourceLeftExtended,
}
