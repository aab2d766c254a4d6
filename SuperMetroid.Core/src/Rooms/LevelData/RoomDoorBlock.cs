using SuperMetroid.Core.Rooms.Doors;
using SuperMetroid.Core.Spatial;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;

namespace SuperMetroid.Core.Rooms.LevelData;

/// <summary>
/// A door block and the exit it opens onto, positioned.
/// </summary>
/// <param name="Block">The door block's room position.</param>
/// <param name="Exit">What the door leads to.</param>
public readonly partial record struct RoomDoorBlock(Position16<RoomBlocks> Block, DoorBlockExit Exit);
