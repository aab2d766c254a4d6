/*
 * Holds one Metaree's changing state: its current action, vertical velocity, burrow countdown and
 * animation playback over segments shared with the Skree.
 */
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Enemies.Skree;

namespace SuperMetroid.Core.Enemies.Metaree;

[StateGraph]
public sealed partial class MetareeEnemyState : IStateGraphNode
{
    [StateGraph]
    internal AnimationPlayback<SkreeMetareeSegment> Playback { get; set; }
    /// <summary>
    /// Starts already ended, so no burrow countdown runs until one is set.
    /// </summary>
    [StateGraph] public UpdateCountdown BurrowTimer { get; internal set; } = UpdateCountdown.Ended();
    [StateGraph(Order: 2)] public MetareeAction Action { get; internal set; }
    [StateGraph(Order: 3)] public int YVelocity { get; internal set; }

    internal MetareeEnemyState(MetareeAction action) => Action = action;
}
