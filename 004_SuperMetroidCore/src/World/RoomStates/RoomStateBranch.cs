using SuperMetroid.Core;

namespace SuperMetroid.Core.World.RoomStates;

/// <summary>
/// One condition paired with the room setup it selects; both compare by value.
/// </summary>
internal readonly record struct RoomStateBranch([StateOrder(1), NestedState] RoomStateCondition Condition,
    [StateOrder(2), NestedState] RoomStateSettings State) : IStateGraphNode;
