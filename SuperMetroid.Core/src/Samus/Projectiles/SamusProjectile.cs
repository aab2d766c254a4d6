using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Samus.Artwork;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Samus.Projectiles;

/// <summary>A player-owned projectile place in Samus's maintenance loop.</summary>
public sealed partial class SamusProjectile
{
    internal SamusProjectile(int place)
    {
        Place = place;
    }

    public int Place { get; }

    public SamusProjectileOccupant? Occupant { get; private set; }

    public bool IsOccupied => Occupant is not null;

    /// <summary>
    /// Create one accepted player-owned object at this primary-bank place.
    /// </summary>
    internal SamusProjectileOccupant Occupy(SamusProjectileType type, int damage, FixedPosition<RoomPixels> position)
    {
        // A place holds at most one occupant. Occupying a held place throws instead of replacing
        // it, so End must run before the place is reused.
        var existing = Occupant;
        if (existing is not null)
            throw new InvalidOperationException($"Samus's projectile place {Place} already holds a {existing.Type}.");
        Occupant = new SamusProjectileOccupant(this, type, damage, position);
        return Occupant;
    }

    /// <summary>
    /// The beams the occupant is pictured with; Power for a free place.
    /// </summary>
    public SamusBeamCombination PicturedBeams =>
        Occupant?.PicturedBeams ?? SamusBeamCombination.Power;

    /// <summary>
    /// A free place reports UpFacingRight, as Position, Velocity and Radius report zero.
    /// </summary>
    public SamusProjectileDirection Direction =>
        Occupant?.Direction ?? SamusProjectileDirection.UpFacingRight;

    /// <summary>
    /// False for a free place; only an occupant marked spent makes the place spent.
    /// </summary>
    public bool IsSpent => Occupant is { IsSpent: true };

    public FixedPosition<RoomPixels> Position =>
        Occupant?.Position ?? FixedPosition<RoomPixels>.Zero;

    public PixelVelocity<RoomPixels> Velocity =>
        Occupant?.Velocity ?? default;

    public Extent16<RoomPixels> Radius =>
        Occupant?.Radius ?? Extent16<RoomPixels>.Zero;

    internal AnimationPlayer<SamusProjectileSegment, SamusProjectileFrameId, NoAnimationCue>? Animation =>
        Occupant?.Animation;

    /// <summary>
    /// The occupant's animation playback state (segment beat, remaining run).
    /// Null while the place is free.
    /// </summary>
    internal AnimationPlayback<SamusProjectileSegment>? Playback =>
        Occupant?.Playback;

    /// <summary>
    /// The occupant's sprite; null while the place is free.
    /// </summary>
    public ProjectileSpriteId? Sprite => Occupant?.Sprite;

    /// <summary>
    /// Comparing with true turns a free place's null into false, so a free place never counts down
    /// to a trail.
    /// </summary>
    internal bool CountsDownToTrail(int interval) =>
        Occupant?.CountsDownToTrail(interval) == true;

    internal SamusShotBehavior? Behavior => Occupant?.Behavior;

    /// <summary>
    /// The fuse the occupant carries, or ended for a free place.
    /// </summary>
    internal UpdateCountdown BeamFuse => Occupant?.BeamFuse ?? UpdateCountdown.Ended();

    /// <summary>
    /// The payload rule applied to the shot this place is freeing for a beam:
    /// the occupant's kind decides it, a kindless occupant is replaced as a beam
    /// with its remaining fuse, and a free place reports itself as free.
    /// </summary>
    internal BeamFiredOverLastShot.ReplacedShot AsReplacedByBeam =>
        Occupant is { } victim ? victim.KindState?.ReplacedByBeam ?? new BeamFiredOverLastShot.ReplacedShot.Beam(victim.BeamFuse.UpdatesLeft)
                      : new BeamFiredOverLastShot.ReplacedShot.FreePlace();

    /// <summary>
    /// True only for an occupied place whose occupant is animated; a free place is never active.
    /// </summary>
    public bool IsActive => Occupant is { IsAnimated: true };

    /// <summary>
    /// A free place never carries an enemy collision payload.
    /// </summary>
    public bool HasEnemyCollisionPayload => Occupant is { HasEnemyCollisionPayload: true };

    /// <summary>
    /// The type of the shot that strikes from this place; a Power beam when
    /// the place holds none.
    /// </summary>
    internal SamusProjectileType StrikingType =>
        ClearedShotPlaceType.Striking(Occupant, shot => shot.Type, SamusProjectileType.Beam(SamusBeamCombination.Power, false));

    internal void End()
    {
        // Only the occupant is dropped; Place keeps its number, and Occupy can fill the place
        // again.
        Occupant = null;
    }
}
