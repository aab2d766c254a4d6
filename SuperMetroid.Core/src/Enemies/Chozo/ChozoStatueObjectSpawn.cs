using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Chozo;

internal readonly partial record struct ChozoStatueObjectSpawn(
    ChozoStatueObjects Statue,
    RoomLevelData Level,
    Position16<RoomBlocks> Block) : IStateGraphNode;
