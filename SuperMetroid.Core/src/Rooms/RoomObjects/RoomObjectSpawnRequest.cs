using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Rooms.RoomObjects;

/// <summary>
/// Block is given in room blocks, not pixels.
/// </summary>
public readonly partial record struct RoomObjectSpawnRequest<TObject>(
    Position16<RoomBlocks> Block,
    TObject RoomObject);
