/*
 * Outcome of a bomb-jump step: Vertical may be null, and the fell-without-floor flag defaults to
 * false.
 */
using SuperMetroid.Core;
using SuperMetroid.Core.Rooms.LevelData;

namespace SuperMetroid.Core.Samus.Movement;

public readonly partial record struct BombJumpMovementResult(
    BlockMoveResult? Vertical,
    bool FellWithoutFloor = false
) : IStateGraphNode
{
    /// <summary>
    /// Reachable only through an IStateGraphNode reference.
    /// </summary>
    void IStateGraphNode.Describe(IStateGraphRegistry __registry) => __StateRegister(__registry);
}
