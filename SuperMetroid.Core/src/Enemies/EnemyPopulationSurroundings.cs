using System.Collections.Immutable;
using SuperMetroid.Core.Rooms.LevelData;

namespace SuperMetroid.Core.Enemies;

using SuperMetroid.Core.Samus;
using SuperMetroid.Core.Input;
using SuperMetroid.Core.Spatial;

/// <summary>Room surroundings for enemy population execution.</summary>
internal sealed partial record EnemyPopulationSurroundings(
    RoomLevelData Level,
    SamusState Samus,
    GameplayAction ControllerInput,
    Position16<RoomPixels> Camera) :
    IStateGraphNode;
