using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Animals;

/// <summary>
/// Complete runtime state for one Etecoon.
/// Membership in <see cref="EtecoonRoute"/> is immutable. The number of audible hops owned by a
/// spawned enemy instance is the only route-count state Etecoon advances.
/// </summary>
public sealed partial class EtecoonEnemyState
{
    /// <summary>
    /// Route is fixed here and has no setter; the caller chooses the starting Action.
    /// </summary>
    internal EtecoonEnemyState(EtecoonAction action, EtecoonRoute route)
    {
        Action = action;
        Route = route;
        // Every instance starts facing left, and the hop count starts at zero from the field
        // default.
        Heading = HorizontalDirection.Left;
    }

    internal EtecoonRoute Route { get; }

    internal AnimationPlayback<EtecoonSegment> Playback { get; set; }

    public FixedVector<RoomPixels> Velocity { get; internal set; }

    /// <summary>Current behaviour phase.</summary>
    public EtecoonAction Action { get; internal set; }

    /// <summary>Current facing direction.</summary>
    public HorizontalDirection Heading { get; internal set; }

    /// <summary>Remaining action delay.</summary>
    public UpdateCountdown ActionTimer { get; internal set; } = UpdateCountdown.Ended();

    /// <summary>
    /// The backing field lets the range check run on every write, including resets from Head.
    /// </summary>
    private int teachingHops;

    /// <summary>
    /// Number of teaching hops, from zero up to <see cref="EtecoonRouteDefinitions.TeachingHopsPerLesson"/>.
    /// </summary>
    public int TeachingHops
    {
        get => teachingHops;
        // The bounds are 0 and TeachingHopsPerLesson (4), so a fifth hop can never be stored.
        internal set => teachingHops = Ensure.BetweenInclusive(0, EtecoonRouteDefinitions.TeachingHopsPerLesson, value, nameof(value));
    }

    /// <summary>Remaining quake pause delay.</summary>
    public UpdateCountdown QuakePauseFrames { get; internal set; } = UpdateCountdown.Ended();

    /// <summary>Turns the ground motor and discards any unfinished teaching count.</summary>
    internal void Head(HorizontalDirection side)
    {
        Heading = side;
        // Any turn, even to the same side, restarts the lesson count from zero.
        TeachingHops = 0;
    }
}
