using System.Text.Json.Serialization;
using SuperMetroid.Core.Animation;

namespace SuperMetroid.Core.Enemies.Magdollite;

/// <summary>
/// Body layer of a Magdollite: its <see cref="MagdolliteBodyAction"/>, its <see cref="MagdolliteRiseStage"/>
/// phase, the body animation playback, and <see cref="RiseDisplacementY"/>, the vertical rise displacement.
/// </summary>
[StateGraph(RestoreOrder = nameof(Playback), OwnRestoreOrder = nameof(Playback))]
public sealed partial class MagdolliteBodyState : MagdollitePartState, IStateGraphNode
{
    /// <summary>
    /// Only Action is set here; BodyPhase and RiseDisplacementY keep their defaults.
    /// </summary>
    internal MagdolliteBodyState(MagdolliteBodyAction action) => Action = action;

    /// <summary>
    /// Null until assigned despite the non-nullable type; set it before any read.
    /// </summary>
    internal AnimationPlayback<MagdolliteBodySegment> Playback { get; set; } = default!;

    public MagdolliteBodyAction Action { get; internal set; }

    public MagdolliteRiseStage BodyPhase { get; internal set; }

    public int RiseDisplacementY { get; internal set; }

    /// <summary>
    /// Leaves phase, displacement and playback untouched.
    /// </summary>
    internal void Release() => Action = MagdolliteBodyAction.Released;
}
