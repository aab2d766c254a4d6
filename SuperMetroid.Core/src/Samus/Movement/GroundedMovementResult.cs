/*
 * Outcome of a grounded step, holding non-null horizontal and vertical block-move results.
 */
using SuperMetroid.Core;
using SuperMetroid.Core.Rooms.LevelData;

namespace SuperMetroid.Core.Samus.Movement;

public readonly partial record struct GroundedMovementResult(
    BlockMoveResult Horizontal,
    BlockMoveResult Vertical
) : IStateGraphNode
{
    /// <summary>
    /// Forwards the registry to __StateRegister; reachable only through the interface.
    /// </summary>
    void IStateGraphNode.Describe(IStateGraphRegistry __registry) => __StateRegister(__registry);
}
