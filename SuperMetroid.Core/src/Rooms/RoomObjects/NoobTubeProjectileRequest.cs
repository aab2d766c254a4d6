using SuperMetroid.Core.Spatial;
using System.Diagnostics.CodeAnalysis;

namespace SuperMetroid.Core.Rooms.RoomObjects;

/// <summary>
/// Record struct value equality compares both Piece and RoomObjectBlock.
/// </summary>
[StateGraph(typeof(global::SuperMetroid.Core.Rooms.RoomObjects.NoobTubeProjectileRequest), "SuperMetroid.Core.Rooms.RoomObjects.NoobTubeProjectileRequest")]
[StateGraph]
[method: StateGraphConstructor]
public readonly partial record struct NoobTubeProjectileRequest(NoobTubePiece Piece, Position16<RoomBlocks> RoomObjectBlock);
