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
    /// Required, so every construction must also set the playback in its initializer; the
    /// constructor sets only the action.
    /// </summary>
    internal required AnimationPlayback<CacatacSegment> Playback { get; set; }

    public HorizontalDirection PatrolDirection { get; internal set; }
    public CacatacAction Action { get; internal set; }
    public int LeftPatrolX { get; internal set; }
    public int RightPatrolX { get; internal set; }
}
