using System.Collections.Generic;
using SuperMetroid.Core;

namespace SuperMetroid.Core.World.RoomStates;

/// <summary>
/// Holds the room's default setup plus condition branches, kept in list order.
/// </summary>
internal sealed partial record RoomStateChoice([StateGraph(1), StateGraph] RoomStateSettings Default,
    [StateGraph(2), StateGraph, StateGraph(0)] IReadOnlyList<RoomStateBranch> Branches) : IStateGraphNode;
