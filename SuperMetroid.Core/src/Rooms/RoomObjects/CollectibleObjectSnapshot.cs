using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Rooms.RoomObjects;

/// <summary>
/// Pure value describing a collectible that is still present in a room: its block position, its item location and
/// its in-world kind.
/// </summary>
[StateGraph]
public readonly partial record struct CollectibleObjectSnapshot(Position16<RoomBlocks> Block, ItemLocation Location, InWorldCollectibleKind Kind);
