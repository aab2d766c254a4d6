using System.Diagnostics.CodeAnalysis;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Enemies.Projectiles;
using SuperMetroid.Core.Enemies.Projectiles.Artwork;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies;

/// <summary>
/// The game's room-local enemy projectile data.
/// </summary>
public sealed partial class EnemyProjectile : IStateGraphNode
{
	/// <summary>
	/// Creates a projectile and hands the carried state to it.
	/// </summary>
	/// <param name="place">The projectile place slot.</param>
	/// <param name="left">The incoming carried state.</param>
	/// <param name="kind">The game-source kind identity.</param>
	/// <param name="behavior">The row's movement behavior.</param>
	/// <param name="animation">The open animation to start.</param>
	internal EnemyProjectile(
		int place,
		EnemyProjectileHandOver left,
		RoomEnemyProjectileKind kind,
		EnemyProjectileBehavior behavior,
		EnemyProjectileAnimation animation
	)
	{
		// Eighteen slots, numbered 0 through 17; any other place is refused before anything else
		// is set.
		Place = Ensure.BetweenInclusive(0, 17, place, nameof(place));
		// The carried position holds whole pixels only, so a new projectile always starts with
		// zero fractions.
		Position = FixedPosition<RoomPixels>.FromWhole(left.Position);
		Velocity = left.Velocity;
		// This must run after Position and Velocity are set and before the lines below. It resets
		// every other field and clears Motion, Animation and IsActive, which the following lines
		// then restore.
		Vacate();
		Kind = kind;
		Behavior = Ensure.NotNull(behavior, nameof(behavior));
		// The initial motion comes from the behavior row for this kind. Assigning it before Vacate
		// would be wiped.
		Motion = behavior.InitialMotion(kind);
		Animation = Ensure.NotNull(animation, nameof(animation));
		// Set last because Vacate clears it.
		IsActive = true;
	}

	/// <summary>
	/// The projectile place slot.
	/// </summary>
	public int Place { get; }

	/// <summary>
	/// The game-source kind identity.
	/// </summary>
	public RoomEnemyProjectileKind Kind { get; internal set; }

	/// <summary>
	/// Whether the projectile row is live.
	/// </summary>
	public bool IsActive { get; private set; }

	/// <summary>
	/// The fixed motion position.
	/// </summary>
	public FixedPosition<RoomPixels> Position { get; internal set; }

	/// <summary>
	/// The projection through the row's fixed speed fields.
	/// </summary>
	public PixelVelocity<RoomPixels> Velocity { get; internal set; }

	/// <summary>
	/// The carried state with the position truncated to whole pixels.
	/// </summary>
	internal EnemyProjectileHandOver LeftInPlace => new(Position.Whole, Velocity);

	/// <summary>
	/// The open animation script.
	/// </summary>
	internal EnemyProjectileAnimation Animation { get; private set; }

	/// <summary>
	/// Null is the only stopped state. A stored zero countdown, such as the one Vacate writes,
	/// still reads as not stopped.
	/// </summary>
	private WrappingCountdown? frameHold;

	/// <summary>
	/// The frame hold countdown, or a stopped countdown when none runs.
	/// </summary>
	public WrappingCountdown FrameHold
	{
		// Never returns null. Without a running hold, each read gets a countdown built fresh by
		// Start(0).
		get => frameHold ?? StoppedHold;
		internal set => frameHold = value;
	}

	private static WrappingCountdown StoppedHold => WrappingCountdown.Start(0);

	/// <summary>
	/// Whether the frame hold is stopped.
	/// </summary>
	public bool IsFrameHoldStopped => frameHold is null;

	/// <summary>
	/// Stops the frame hold counter.
	/// </summary>
	internal void StopFrameHold() => frameHold = null;

	/// <summary>
	/// The source frame shown, if any.
	/// </summary>
	public EnemyProjectileFrameId? Frame { get; internal set; }

	/// <summary>
	/// The source screen-position add called before <see cref="Frame"/> is added to render order.
	/// </summary>
	public Offset16<RoomPixels> FramePlacement { get; internal set; }

	/// <summary>
	/// The motion rows advanced by this projectile species.
	/// </summary>
	internal EnemyProjectileMotion? Motion { get; private set; }

	/// <summary>
	/// The source-row projectile-slot behavior group that makes its decisions when called.
	/// </summary>
	internal EnemyProjectileBehavior Behavior { get; }

	/// <summary>
	/// The source graphics sheet owned by this projectile row.
	/// </summary>
	public SpriteGraphics Graphics { get; internal set; }

	/// <summary>
	/// The graphics sheet actually used for this projectile's frame: the shared standard sheet
	/// for frames drawn from the room picture, otherwise <see cref="Graphics"/>.
	/// </summary>
	public SpriteGraphics ShownGraphics
		=> Frame is { } frame && frame.IsRoomPicture ? SpriteGraphics.SharedStandard : Graphics;

	/// <summary>
	/// The fixed rectangle half-extents.
	/// </summary>
	public Extent16<RoomPixels> Radius { get; internal set; }

	/// <summary>
	/// Whether collision and projectile piston clipping read a rectangle (both extent fields are nonzero).
	/// </summary>
	internal bool HasHitbox => Radius.X != 0 && Radius.Y != 0;

	/// <summary>
	/// The projectile-player damage echo.
	/// </summary>
	public int Damage
	{
		get => damage;
		// Damage below zero is rejected, so Damage stays zero or more.
		internal set => damage = Ensure.AtLeastZero(value, nameof(value));
	}

	private int damage;

	/// <summary>
	/// The nonnegative screen depth in mathematical draw order.
	/// </summary>
	public EnemyProjectileDepth Depth { get; internal set; }

	/// <summary>
	/// Finished motion rows restore screen position from this fixed point.
	/// </summary>
	internal Position16<RoomPixels> Anchor { get; set; }

	/// <summary>
	/// Whether the projectile can apply its damage to Samus.
	/// </summary>
	public bool CanDamageSamus { get; internal set; }

	/// <summary>
	/// Whether the projectile survives Samus contact.
	/// </summary>
	public bool PersistsOnSamusContact { get; internal set; }

	/// <summary>
	/// Whether the projectile blocks Samus's projectiles.
	/// </summary>
	public bool BlocksSamusProjectiles { get; internal set; }

	/// <summary>
	/// How Samus's projectile affects this projectile.
	/// </summary>
	public EnemyProjectileCollisionOption CollisionOption { get; internal set; }

	/// <summary>
	/// Starts a family's motion row as a source-validated projectile motion.
	/// </summary>
	/// <typeparam name="TMotion">The public motion selector.</typeparam>
	/// <param name="owner">The projectile's family behavior.</param>
	/// <param name="motion">The public motion label.</param>
	internal void StartMotion<TMotion>(EnemyProjectileMotionBehavior<TMotion> owner, TMotion motion)
		where TMotion : struct, Enum => Motion = Ensure.NotNull(owner, nameof(owner)).Moving(motion);

	/// <summary>
	/// Starts an explicitly held motion because the source row has no fresh movement obligation.
	/// </summary>
	/// <param name="motion">The open motion object.</param>
	internal void StartMotion(EnemyProjectileMotion motion) => Motion = Ensure.NotNull(motion, nameof(motion));

	/// <summary>
	/// Whether this projectile moves by a typed family motion with the requested selector.
	/// </summary>
	/// <typeparam name="TMotion">The family motion selector.</typeparam>
	/// <param name="motion">The requested motion selector.</param>
	internal bool MovesBy<TMotion>(TMotion motion) where TMotion : struct, Enum
		=> Motion is EnemyProjectileFamilyMotion<TMotion> typed && EqualityComparer<TMotion>.Default.Equals(typed.Motion, motion);

	/// <summary>
	/// Ends motion because the source row has reached its zero-speed state.
	/// </summary>
	internal void HoldStill() => Motion = null;

	/// <summary>
	/// Starts an open animation script and its SMC instruction pacing.
	/// </summary>
	/// <param name="animation">The audited animation instance.</param>
	internal void StartAnimation(EnemyProjectileAnimation animation)
	{
		Animation = Ensure.NotNull(animation, nameof(animation));
		// Replaces any hold left over from the previous script. It also ends a stopped state,
		// because frameHold becomes non-null.
		FrameHold = WrappingCountdown.OneFrame;
	}

	/// <summary>
	/// Asks the later place-free pass to free this projectile's place.
	/// </summary>
	internal void FreePlace() => IsActive = false;

	/// <summary>
	/// Deletes the row immediately as SMC's delete-projectile routines do.
	/// </summary>
	internal void Delete()
	{
		// Keeps the whole-pixel position and drops only the fraction, for example 12.75 becomes
		// 12. With Velocity untouched, LeftInPlace still reports where the row was and how fast it
		// moved.
		Position = Position.WithoutFractions();
		Vacate();
	}

	/// <summary>
	/// Resets everything except Place, Kind, Behavior, Position and Velocity. A vacated row still
	/// carries its identity and last motion values.
	/// </summary>
	private void Vacate()
	{
		IsActive = false;
		Motion = null;
		Frame = null;
		FrameHold = WrappingCountdown.Start(0);
		Animation = null;
		Radius = Extent16<RoomPixels>.Zero;
		// Graphics is never left null, so ShownGraphics always has a sheet to return.
		Graphics = SpriteGraphics.SharedStandard;
		Damage = 0;
		Depth = EnemyProjectileDepth.BehindSamus;
		Anchor = Position16<RoomPixels>.Zero;
		CanDamageSamus = PersistsOnSamusContact = BlocksSamusProjectiles = false;
		CollisionOption = EnemyProjectileCollisionOption.PlaysShotAnimation;
	}

}
