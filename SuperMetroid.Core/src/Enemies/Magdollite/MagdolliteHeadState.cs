/*
 * Holds a head's animation playback and current action; the action starts from the constructor and
 * changes through its internal setter or the three transition methods, each setting one fixed
 * action.
 */
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Magdollite;

/// <summary>
/// A Magdollite head's animation playback and current action.
/// </summary>
[StateGraph]
public sealed partial class MagdolliteHeadState : MagdollitePartState
{
    internal MagdolliteHeadState(MagdolliteHeadAction action) => Action = action;

    internal AnimationPlayback<MagdolliteHeadSegment> Playback { get; set; }

    public MagdolliteHeadAction Action { get; internal set; }

    /// <summary>
    /// True both while waiting for the attack animation and once submerged.
    /// </summary>
    internal bool IsSubmerging => Action is MagdolliteHeadAction.WaitingForAttackAnimation
        or MagdolliteHeadAction.Submerged;

    internal void ArmLanded() => Action = MagdolliteHeadAction.ArmLanded;

    internal void FinishSubmerge() => Action = MagdolliteHeadAction.Submerged;

    internal void FinishEmerge() => Action = MagdolliteHeadAction.Surfaced;
}
