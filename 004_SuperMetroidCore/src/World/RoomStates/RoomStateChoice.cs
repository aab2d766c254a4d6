using System.Collections.Generic;
using SuperMetroid.Core;

namespace SuperMetroid.Core.World.RoomStates;

/// <summary>
/// Holds the room's default setup plus condition branches, kept in list order.
/// </summary>
internal sealed record RoomStateChoice([StateOrder(1), NestedState] RoomStateSettings Default,
    [StateOrder(2), NestedState, StateSequence(0)] IReadOnlyList<RoomStateBranch> Branches) : IStateGraphNode;
