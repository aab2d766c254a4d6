/*
 * Holds the per-enemy Holtz data. For a leader this is its action, velocity, follower visibility
 * and animation playback. For a follower it is its own playback plus a fixed link to the parent's
 * state and place.
 */
using System.Diagnostics.CodeAnalysis;
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Rios;

[StateGraph]
public sealed partial class HoltzEnemyState
    : IStateGraphNode
{
    /// <summary>
    /// Made once per state object and never replaced, since it has only a getter.
    /// </summary>
    public RioAnimationFinish Finish
    {
        get;
    } = new ();

    internal HoltzEnemyState(HoltzAction action)
    {
        Action = action;
    }

    internal AnimationPlayback<HoltzSegment> Playback
    {
        get;
        set;
    }

    public bool FollowerVisible
    {
        get;
        internal set;
    }

    public PixelVelocity<RoomPixels> Velocity
    {
        get;
        internal set;
    }

    public HoltzAction Action
    {
        get;
        internal set;
    }
}

[StateGraph]
public sealed partial class HoltzFollowerState
    : IStateGraphNode
{
    internal HoltzFollowerState(HoltzEnemyState parent, RoomEnemyPlace parentPlace)
    {
        Parent = parent;
        // Only the parent place is null-checked; the parent state is stored as given.
        ParentPlace = Ensure.NotNull(parentPlace);
    }

    internal AnimationPlayback<HoltzSegment> Playback
    {
        get;
        set;
    }

    internal HoltzEnemyState Parent
    {
        get;
    }

    internal RoomEnemyPlace ParentPlace
    {
        get;
    }
}
