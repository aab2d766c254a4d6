/*
 * Immutable settings for one horizontal block move: a required displacement, three flags and an
 * optional collision direction.
 */
#nullable enable
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Samus.Movement;

public sealed partial record HorizontalBlockMove : IStateGraphNode
{
    public required SignedSixteenSixteen Displacement { get; init; }
    public bool CanBreakBombBlocks { get; init; }
    /// <summary>
    /// Unlike the other flags, this one stays on unless an initializer sets it false.
    /// </summary>
    public bool AlignToSlopeAfterMovement { get; init; } = true;
    public bool Observes { get; init; }
    public HorizontalDirection? CollisionMovementDirection { get; init; }
}
