using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Magdollite;

/// <summary>
///     Mutable room-owned state for one detached overlay crystal part.
/// </summary>
[StateGraph]
public sealed partial class MagdolliteOverlayState : MagdollitePartState
{
    /// <summary>
    /// Only the action is set here; the other tracked members keep their defaults, with the
    /// cooldown already ended.
    /// </summary>
    [StateGraphRestoreOrder]
    internal MagdolliteOverlayState(MagdolliteOverlayAction action)
    {
        Action = action;
    }

    /// <summary>
    /// Starts null despite the non-nullable type, so it must be assigned before first use.
    /// </summary>
    internal AnimationPlayback<MagdolliteOverlaySegment> Playback { get; set; }

    /// <summary>
    ///     Gets the current overlay action state.
    /// </summary>
    [StateGraph]
    public MagdolliteOverlayAction Action { get; internal set; }

    /// <summary>
    ///     Gets the remaining settled throw cooldown.
    /// </summary>
    [StateGraph]
    public UpdateCountdown AttackCooldown { get; internal set; } = UpdateCountdown.Ended();

    /// <summary>
    ///     Gets the horizontal throw direction.
    /// </summary>
    [StateGraph]
    public HorizontalDirection ThrowDirection { get; internal set; }

    /// <summary>
    ///     Gets the detached throw origin.
    /// </summary>
    [StateGraph]
    public Position16<RoomPixels> ThrowOrigin { get; internal set; }

    /// <summary>
    /// Changes only Action; cooldown, direction and origin keep their values.
    /// </summary>
    internal void FinishThrow()
    {
        Action = MagdolliteOverlayAction.Thrown;
    }
}
