using SuperMetroid.Core.Samus;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies;

/// <summary>Inputs present when a power bomb’s blast activates against one enemy part.</summary>
internal readonly partial record struct EnemyPowerBombContext(
    RoomEnemyOccupant Occupant,
    SamusState Samus,
    RoomLevelData Level,
    Position16<RoomPixels> Camera) :
    IStateGraphNode
{
    /// <summary>
    /// Read from the occupant on each access rather than stored, so it always matches
    /// Occupant.Place.
    /// </summary>
    internal RoomEnemyPlace Enemy => Occupant.Place;
}
