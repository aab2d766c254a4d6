/*
 * Immutable outcome of an airborne step; the wall-jump flag is false unless passed.
 */
using SuperMetroid.Core;

namespace SuperMetroid.Core.Samus.Movement;

public readonly partial record struct AerialMovementResult(
    bool Landed,
    bool HitCeiling,
    bool WallJumpTriggered = false
) : IStateGraphNode
{
    /// <summary>
    /// Explicit, so callable only through IStateGraphNode.
    /// </summary>
    void IStateGraphNode.Describe(IStateGraphRegistry __registry) => __StateRegister(__registry);
}
