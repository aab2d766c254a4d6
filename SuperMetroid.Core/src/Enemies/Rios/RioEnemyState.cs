using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Rios;

/// <summary>
/// The transient per-entity state the Rio family brain carries between
/// ticks.
/// </summary>
[StateGraph]
public sealed partial class RioEnemyState : IStateGraphNode
{
    /// <summary>
    /// Only the attack phase is set here; the velocities, playback and saved velocity keep their
    /// defaults until the Rio behavior assigns them. Finish has no setter, so one instance lasts
    /// for the state's whole life.
    /// </summary>
    internal RioEnemyState(RioAction action)
    {
        Action = action;
    }

    /// <summary>
    /// The retained attack animation.
    /// </summary>
    [StateGraph]
    internal AnimationPlayback<RioSegment> Playback { get; set; }

    /// <summary>
    /// The saved horizontal velocity.
    /// </summary>
    [StateGraph]
    public SignedEightEight SavedHorizontalVelocity { get; internal set; }

    /// <summary>
    /// The attack phase. It remains in state because initialization and
    /// restore are distinct from tick behavior.
    /// </summary>
    [StateGraph]
    public RioAction Action { get; internal set; }

    /// <summary>
    /// The eight-eight flight velocity.
    /// </summary>
    [StateGraph]
    public PixelVelocity<RoomPixels> Velocity { get; internal set; }

    /// <summary>
    /// The attack animation's finish tracking.
    /// </summary>
    [StateGraph]
    public RioAnimationFinish Finish { get; } = new();
}
