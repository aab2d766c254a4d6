/*
 * Holds one dead Tourian corpse's state: its phase, rot schedule, per-row rot progress, animation
 * playback and a countdown that starts at 16 for each new instance. Each member carries a
 * StateGraph ordinal.
 */
using SuperMetroid.Core.Animation;

namespace SuperMetroid.Core.Enemies.Corpses;

[StateGraph]
public sealed partial class DeadTourianCorpseEnemyState : IStateGraphNode
{
    [StateGraph(4)] public UpdateCountdown PreRotDelay { get; } = UpdateCountdown.Lasting(16);
    [StateGraph(1)] public CorpsePhase Phase { get; internal set; }
    [StateGraph(2)] internal CorpseRotSchedule Rot { get; }
    [StateGraph(3)] internal RottingCorpseRows Rows { get; }
    [StateGraph(0)] internal AnimationPlayback<DeadTourianSegment> Playback { get; set; }

    internal DeadTourianCorpseEnemyState(CorpseRotSchedule rot, CorpsePhase phase)
    {
        Phase = phase;
        Rot = Ensure.NotNull(rot);
        // The row tracker gets one slot for each row in the rot schedule. Rot is assigned through
        // Ensure.NotNull before rot.Rows is read.
        Rows = new RottingCorpseRows(rot.Rows.Count);
    }
}
