namespace SuperMetroid.Core.Samus.Abilities;

using SuperMetroid.Core.Spatial;
using SuperMetroid.Core.Samus.Projectiles;

/// <summary>Shinespark crash-echo shot.</summary>
public sealed partial class ShinesparkCrashEcho
{
    /// <summary>
    /// Release is fixed at construction and has no setter, so one instance serves a single release
    /// kind for its whole life.
    /// </summary>
    public ShinesparkCrashEcho(ShinesparkCrashEchoRelease release)
    {
        Release = release;
    }

    internal ShinesparkCrashEchoRelease Release { get; }

    /// <summary>The crash beam's position while its shot is in flight, in pixels of the room the crash happened in. <b>Null</b> while no shot is in flight.</summary>
    public Position16<RoomPixels>? ShownPosition
    {
        get
        {
            if (_carrier is not { } carrier) return null;
            // The check is by reference, not equality: once the shot's slot holds a different
            // occupant or state object, the position is hidden even before Forget runs.
            if (carrier.Shot.Occupant is not { } occupant || !ReferenceEquals(occupant.KindState, carrier.Flight))
                return null;
            return _position;
        }
    }

    private Position16<RoomPixels> _position;
    private Carrier? _carrier;

    /// <summary>The in-flight shot's identity and the position the release captured, stored together: the details only exist while the shot lives.</summary>
    private sealed partial record Carrier(SamusProjectile Shot, ShinesparkEchoShotState Flight);

    internal void Depart(SamusProjectile shot, ShinesparkEchoShotState flight, Position16<RoomPixels> crashPosition)
    {
        // A later Depart replaces any earlier carrier, and both arguments must be non-null.
        _carrier = new Carrier(Ensure.NotNull(shot), Ensure.NotNull(flight));
        _position = crashPosition;
    }

    internal void MoveTo(Position16<RoomPixels> position) => _position = position;

    /// <summary>
    /// Only the carrier is cleared; _position keeps its last value but stays hidden until the next
    /// Depart.
    /// </summary>
    internal void Forget() => _carrier = null;
}
