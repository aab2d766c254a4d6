using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Rooms;

/// <summary>Declares which blocks an inventoried action writes under the conditions it runs in.</summary>
/// <param name="Blocks">The written block addresses.</param>
/// <param name="RunsIn">True for the inventoried room state the action executes in.</param>
[StateGraph]
internal sealed partial record RoomBlockWriter(IReadOnlySet<int> Blocks, Func<InventoriedRoomState, bool> RunsIn);
