/*
 * Holds the per-corpse state that the behavior mutates each update: the current phase, the pre-rot
 * countdown, the sand mound's age, the rot schedule and rows, the animation playback and the
 * current fall speed.
 */
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Corpses;

public sealed partial class DeadTorizoEnemyState : IStateGraphNode
{
    internal RottingCorpseRows Rows { get; } = new(DeadTorizoCorpseDefinitions.RowCount);

    public UpdateCountdown PreRotDelay { get; internal set; } = UpdateCountdown.Lasting(16);

    /// <summary>
    /// 225 updates, which is 15 sand lines at 15 updates each, matching the divisor in ShownSand.
    /// </summary>
    public UpdateCountdown SandForming { get; } = UpdateCountdown.Lasting(15 * 15);

    internal DeadTorizoEnemyState(CorpseRotSchedule rot, CorpsePhase phase)
    {
        Phase = phase;
        // A null rot schedule is rejected here, since every rotting update steps it.
        Rot = Ensure.NotNull(rot, nameof(rot));
    }

    internal AnimationPlayback<DeadTorizoSegment> Playback { get; set; }
    internal CorpseRotSchedule Rot { get; }

    internal CorpsePhase Phase { get; set; }

    public SignedEightEight FallSpeed { get; internal set; }
}
