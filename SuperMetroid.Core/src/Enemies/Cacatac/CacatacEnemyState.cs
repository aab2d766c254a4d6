using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Cacatac;

[StateGraph]
public sealed partial class CacatacEnemyState
{
    internal CacatacEnemyState(CacatacAction action)
    {
        Action = action;
    }

    /// <summary>
    /// The constructor sets only the action; the playback is started once the Cacatac is placed.
    /// </summary>
    internal AnimationPlayback<CacatacSegment> Playback { get; set; }

    public HorizontalDirection PatrolDirection { get; internal set; }
    public CacatacAction Action { get; internal set; }
    public int LeftPatrolX { get; internal set; }
    public int RightPatrolX { get; internal set; }
}
