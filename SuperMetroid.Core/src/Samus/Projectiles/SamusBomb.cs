using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Samus.Artwork;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Samus.Projectiles;

/// <summary>
/// Samus's bomb place: an optional typed occupant, with the vacancy itself as a read state. Every read below
/// comes from the <see cref="SamusBombOccupant"/> while one is present and falls back to a vacant value otherwise.
/// </summary>
public sealed partial class SamusBomb : IStateGraphNode {

	/// <summary>
	/// Within this class the place number only labels the double-occupancy error.
	/// </summary>
	internal SamusBomb(int place) {
		Place = place;
	}

	private int Place { get; }

	/// <summary>
	/// The bomb's per-kind behaviour instance, or <see langword="null"/> when the place is vacant.
	/// </summary>
	public SamusBombOccupant? Occupant { get; private set; }

	public bool IsOccupied => Occupant is not null;

	/// <summary>
	/// A second Occupy throws while a bomb is present, so End must vacate the place before the next
	/// bomb is placed.
	/// </summary>
	internal SamusBombOccupant Occupy(SamusBombKind kind, int damage) =>
		Occupant is { } occupant
			? throw new InvalidOperationException($"Samus's bomb place {Place} already holds a {occupant.Type}.")
			: Occupant = new(this, kind, damage);

	public FixedPosition<RoomPixels> Position => Occupant?.Position ?? FixedPosition<RoomPixels>.Zero;

	public bool IsSpent => Occupant?.IsSpent ?? false;

	/// <summary>
	/// A vacant place pictures plain Power beams.
	/// </summary>
	public SamusBeamCombination PicturedBeams => Occupant?.PicturedBeams ?? SamusBeamCombination.Power;

	public bool HasReactedToTerrain => Occupant?.HasReactedToTerrain ?? false;

	/// <summary>
	/// The animation the bomb's occupant carries. Absent while the place is vacant.
	/// </summary>
	internal AnimationPlayer<SamusProjectileSegment, SamusProjectileFrameId, NoAnimationCue>? Animation => Occupant?.Animation;

	/// <summary>
	/// Where the occupant's current playback stands, for rendering. <see langword="null"/> while the place is vacant.
	/// </summary>
	internal AnimationPlayback<SamusProjectileSegment>? Playback => Occupant?.Playback;

	public ProjectileSpriteId? Sprite => Occupant?.Sprite;

	public Extent16<RoomPixels> Radius => Occupant?.Radius ?? Extent16<RoomPixels>.Zero;

	/// <summary>
	/// The spread chart's flight state while a bomb-spread burn is in progress. <see langword="null"/> for every bomb
	/// that is not a spread, and while the place is vacant.
	/// </summary>
	public BombSpreadFlight? SpreadFlight => Occupant?.SpreadFlight;

	/// <summary>
	/// Derived from SpreadFlight, so a vacant place never reads as a spread.
	/// </summary>
	public bool IsBombSpread => SpreadFlight is not null;

	/// <summary>
	/// The occupant's fuse; an ended countdown while the place is vacant.
	/// </summary>
	public UpdateCountdown Fuse => Occupant?.Fuse ?? UpdateCountdown.Ended();

	/// <summary>
	/// A vacant place's fuse is an ended countdown, so this is true while vacant, even though
	/// IsSpent is false then.
	/// </summary>
	public bool HasBurnedOut => Fuse.IsOver;

	/// <summary>
	/// Follows the occupant's animation state rather than occupancy; a present bomb that is not
	/// animated reads inactive.
	/// </summary>
	public bool IsActive => Occupant?.IsAnimated ?? false;

	/// <summary>End the bomb: drops the occupant, so the place is vacant again.</summary>
	internal void End() => Occupant = null;
}
