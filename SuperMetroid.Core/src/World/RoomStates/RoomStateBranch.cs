using SuperMetroid.Core;

namespace SuperMetroid.Core.World.RoomStates;

/// <summary>
/// One condition paired with the room setup it selects; both compare by value.
/// </summary>
internal readonly partial record struct RoomStateBranch([StateGraph(1), StateGraph] RoomStateCondition Condition,
    [StateGraph(2), StateGraph] RoomStateSettings State) : IStateGraphNode;
