using SuperMetroid.Core.Serialization;
using SuperMetroid.Core.Spatial;
using System.Diagnostics.CodeAnalysis;

namespace SuperMetroid.Core.Rooms.RoomObjects;

/// <summary>
/// Record struct value equality compares both Piece and RoomObjectBlock.
/// </summary>
[StateGraphIdentity(typeof(global::SuperMetroid.Core.Rooms.RoomObjects.NoobTubeProjectileRequest), "SuperMetroid.Core.Rooms.RoomObjects.NoobTubeProjectileRequest")]
[GeneratedStateGraph]
[method: StateGraphConstructor]
public readonly record struct NoobTubeProjectileRequest(NoobTubePiece Piece, Position16<RoomBlocks> RoomObjectBlock);
