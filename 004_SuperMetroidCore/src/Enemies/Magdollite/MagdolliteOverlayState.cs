using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Magdollite;

/// <summary>
///     Mutable room-owned state for one detached overlay crystal part.
/// </summary>
[StateGraphNode]
public sealed partial class MagdolliteOverlayState : MagdollitePartState
{
    /// <summary>
    /// Only the action is set here; the other tracked members keep their defaults, with the
    /// cooldown already ended.
    /// </summary>
    [StateRestoreOrder]
    internal MagdolliteOverlayState(MagdolliteOverlayAction action)
    {
        Action = action;
    }

    /// <summary>
    /// Starts null despite the non-nullable type, so it must be assigned before first use.
    /// </summary>
    internal AnimationPlayback<MagdolliteOverlaySegment> Playback { get; set; } = null!;

    /// <summary>
    ///     Gets the current overlay action state.
    /// </summary>
    [GraphNode]
    public MagdolliteOverlayAction Action { get; internal set; }

    /// <summary>
    ///     Gets the remaining settled throw cooldown.
    /// </summary>
    [GraphNode]
    public UpdateCountdown AttackCooldown { get; internal set; } = UpdateCountdown.Ended();

    /// <summary>
    ///     Gets the horizontal throw direction.
    /// </summary>
    [GraphNode]
    public HorizontalDirection ThrowDirection { get; internal set; }

    /// <summary>
    ///     Gets the detached throw origin.
    /// </summary>
    [GraphNode]
    public Position16<RoomPixels> ThrowOrigin { get; internal set; }

    /// <summary>
    /// Changes only Action; cooldown, direction and origin keep their values.
    /// </summary>
    internal void FinishThrow()
    {
        Action = MagdolliteOverlayAction.Thrown;
    }
}
