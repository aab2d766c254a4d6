/*
 * Holds fixed data for the boss room's turrets and the pure math over it: an eight-direction ring,
 * twelve turret stations, and per-direction bullet spawn offsets and velocities. Turning moves a
 * direction one place along the ring, and the allowed-direction test compares ring positions with
 * a turret's first and last allowed directions, so both depend on the ring's order. Launch data is
 * read per direction through ForDirection. Pose values pair a sprite segment with an optional
 * direction, so turret, bullet and impact frames share one graphics family.
 */
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.MotherBrain;

/// <summary>Pure turret facing and bullet-launch mathematics.</summary>
internal static partial class MotherBrainTurrets
{
	/// <summary>Advances one step through the turret direction ring.</summary>
	internal static MotherBrainTurretDirection Turned(MotherBrainTurretDirection direction, RotationDirection turning)
	{
		// Builds a cursor on the ring at the current direction's index so one step either way can
		// be read from it.
		ListStep<MotherBrainTurretDirection> current = ListStep<MotherBrainTurretDirection>.At(
			MotherBrainTurretDefinitions.Ring.Members,
			MotherBrainTurretDefinitions.Ring.PositionOf(direction));
		// Counterclockwise takes the next ring entry, for example Left becomes DownLeft. Any other
		// turning value takes the previous entry, so Left's neighbour that way is UpLeft if the
		// cycle wraps.
		return (turning == RotationDirection.Counterclockwise ? current.NextInCycle : current.PreviousInCycle).Entry;
	}

	/// <summary>Selects one of the eight bullet launch definitions.</summary>
	internal static MotherBrainTurretDirectionDefinition ForDirection(MotherBrainTurretDirection direction) => MotherBrainTurretDefinitions.Launches[direction];

	/// <summary>Tests whether a turret may take a specified direction.</summary>
	internal static bool IsRotationAllowed(MotherBrainTurretDefinition turret, MotherBrainTurretDirection direction)
	{
		// Allowed directions form one contiguous run of ring indices and do not wrap past the
		// ring's ends.
		int position = MotherBrainTurretDefinitions.Ring.PositionOf(direction);
		// Both ends are inclusive. For a range from Down (index 2) to Right (index 4), Down,
		// DownRight and Right pass and Left (0) fails. If the first allowed direction sits later
		// in the ring than the last, no direction passes.
		return position >= MotherBrainTurretDefinitions.Ring.PositionOf(turret.FirstAllowedDirection)
			&& position <= MotherBrainTurretDefinitions.Ring.PositionOf(turret.LastAllowedDirection);
	}
}

/// <summary>Authored shot geometry for one mechanically distinct direction sprite.</summary>
/// <param name="BulletOffset">World-room offset from turret to bullet spawn point.</param>
/// <param name="BulletVelocity">Signed eight-eight bullet pixel velocity; diagonals have equal axis components.</param>
internal readonly partial record struct MotherBrainTurretDirectionDefinition(Offset16<RoomPixels> BulletOffset, PixelVelocity<RoomPixels> BulletVelocity);

/// <summary>Static turret stations, direction ring and bullet launch data.</summary>
internal static partial class MotherBrainTurretDefinitions
{
	/// <summary>Shared graphics capacity for the eight-direction turret gun and its bullets.</summary>
	internal static SpriteGraphics Graphics { get; } = SpriteGraphics.SharedIn(PictureShading.Standard);

	internal const int ViewWidth = 264;
	internal static readonly Offset16<RoomPixels> ViewOffset = new(0x0004, 0x10);
	/// <summary>
	/// The two minimums are plain counts, 32 and 0x80 (128); this file fixes no unit for them.
	/// </summary>
	internal const int MinimumRotationDelay = 32;
	internal const int MinimumFiringCooldown = 0x80;
	/// <summary>All authored turret stations.</summary>
	internal static IReadOnlyList<MotherBrainTurretDefinition> Turrets { get; } =
	[
		new(new Position16<RoomPixels>(0x0398, 0x30), MotherBrainTurretDirection.DownRight, MotherBrainTurretDirection.DownLeft, MotherBrainTurretDirection.DownRight),
		new(new Position16<RoomPixels>(0x0348, 0x40), MotherBrainTurretDirection.Right, MotherBrainTurretDirection.Down, MotherBrainTurretDirection.Right),
		new(new Position16<RoomPixels>(0x0328, 0x40), MotherBrainTurretDirection.Down, MotherBrainTurretDirection.Left, MotherBrainTurretDirection.Down),
		new(new Position16<RoomPixels>(0x02D8, 0x30), MotherBrainTurretDirection.DownRight, MotherBrainTurretDirection.DownLeft, MotherBrainTurretDirection.DownRight),
		new(new Position16<RoomPixels>(0x0288, 0x40), MotherBrainTurretDirection.Right, MotherBrainTurretDirection.DownLeft, MotherBrainTurretDirection.Right),
		new(new Position16<RoomPixels>(0x0268, 0x40), MotherBrainTurretDirection.Down, MotherBrainTurretDirection.Left, MotherBrainTurretDirection.DownRight),
		new(new Position16<RoomPixels>(0x0218, 0x30), MotherBrainTurretDirection.DownRight, MotherBrainTurretDirection.DownLeft, MotherBrainTurretDirection.DownRight),
		new(new Position16<RoomPixels>(0x01C8, 0x40), MotherBrainTurretDirection.Right, MotherBrainTurretDirection.Down, MotherBrainTurretDirection.Right),
		new(new Position16<RoomPixels>(0x01A8, 0x40), MotherBrainTurretDirection.Down, MotherBrainTurretDirection.Left, MotherBrainTurretDirection.Down),
		new(new Position16<RoomPixels>(0x0158, 0x30), MotherBrainTurretDirection.DownRight, MotherBrainTurretDirection.DownLeft, MotherBrainTurretDirection.DownRight),
		new(new Position16<RoomPixels>(0x0108, 0x40), MotherBrainTurretDirection.Right, MotherBrainTurretDirection.DownLeft, MotherBrainTurretDirection.Right),
		new(new Position16<RoomPixels>(0x00E8, 0x40), MotherBrainTurretDirection.DownLeft, MotherBrainTurretDirection.Left, MotherBrainTurretDirection.DownRight)
	];
	/// <summary>Straight bullet speed of 11/4 pixels per frame.</summary>
	private static readonly SignedEightEight StraightBulletSpeed = SignedEightEight.FromPixelFraction(11, 4);
	/// <summary>Per-axis diagonal speed: the straight speed divided by √2, rounded to the nearest 8.8 value.</summary>
	private static readonly SignedEightEight DiagonalBulletSpeed = SignedEightEight.FromPixelFraction(249, 128);

	/// <summary>
	/// Index order runs Left (0) through the downward directions to Right (4), then up to UpLeft
	/// (7). Reordering it changes both turning and every turret's allowed range.
	/// </summary>
	internal static readonly IdentitySequence<MotherBrainTurretDirection> Ring = new(
		[
			MotherBrainTurretDirection.Left,
			MotherBrainTurretDirection.DownLeft,
			MotherBrainTurretDirection.Down,
			MotherBrainTurretDirection.DownRight,
			MotherBrainTurretDirection.Right,
			MotherBrainTurretDirection.UpRight,
			MotherBrainTurretDirection.Up,
			MotherBrainTurretDirection.UpLeft
		]);
	/// <summary>
	/// Has exactly one entry for each ring direction, so ForDirection finds a definition for all
	/// eight. Positive y points down: Down spawns 7 pixels below the turret and Up 21 above. Left
	/// and right offsets mirror in x. Straight speed 11/4 is 2.75 px per frame, which is 0x2C0 in
	/// 8.8. The diagonal 249/128 (498/256, about 1.945) per axis gives about 2.751 overall. The two
	/// speed fields are declared above this table because static initializers run in textual order.
	/// Moving the table above them would make it read them before they are set.
	/// </summary>
	internal static readonly IdentityTable<MotherBrainTurretDirection, MotherBrainTurretDirectionDefinition> Launches = new(
		new Dictionary<MotherBrainTurretDirection, MotherBrainTurretDirectionDefinition>
		{
			[MotherBrainTurretDirection.Left] = new(new Offset16<RoomPixels>(-17, -9), new PixelVelocity<RoomPixels>(-StraightBulletSpeed, SignedEightEight.Zero)),
			[MotherBrainTurretDirection.DownLeft] = new(new Offset16<RoomPixels>(-12, 3), new PixelVelocity<RoomPixels>(-DiagonalBulletSpeed, DiagonalBulletSpeed)),
			[MotherBrainTurretDirection.Down] = new(new Offset16<RoomPixels>(0, 7), new PixelVelocity<RoomPixels>(SignedEightEight.Zero, StraightBulletSpeed)),
			[MotherBrainTurretDirection.DownRight] = new(new Offset16<RoomPixels>(12, 3), new PixelVelocity<RoomPixels>(DiagonalBulletSpeed, DiagonalBulletSpeed)),
			[MotherBrainTurretDirection.Right] = new(new Offset16<RoomPixels>(17, -9), new PixelVelocity<RoomPixels>(StraightBulletSpeed, SignedEightEight.Zero)),
			[MotherBrainTurretDirection.UpRight] = new(new Offset16<RoomPixels>(12, -19), new PixelVelocity<RoomPixels>(DiagonalBulletSpeed, -DiagonalBulletSpeed)),
			[MotherBrainTurretDirection.Up] = new(new Offset16<RoomPixels>(0, -21), new PixelVelocity<RoomPixels>(SignedEightEight.Zero, -StraightBulletSpeed)),
			[MotherBrainTurretDirection.UpLeft] = new(new Offset16<RoomPixels>(-12, -19), new PixelVelocity<RoomPixels>(-DiagonalBulletSpeed, -DiagonalBulletSpeed))
		});
}

/// <summary>Frame identity for the shared turret family: a turret or bullet direction, or the bullet impact pose.</summary>
internal readonly partial record struct MotherBrainTurretPose
{
	/// <summary>
	/// Private, so poses come only from the three factories below. This keeps a null direction
	/// limited to the impact pose.
	/// </summary>
	private MotherBrainTurretPose(MotherBrainTurretSegment animation, MotherBrainTurretDirection? direction)
	{
		Animation = animation;
		Direction = direction;
	}

	/// <summary>Sprite segment this pose selects.</summary>
	internal MotherBrainTurretSegment Animation { get; }
	/// <summary>Turret or bullet direction, or null for the bullet impact animation.</summary>
	internal MotherBrainTurretDirection? Direction { get; }
	/// <summary>
	/// Shared instance; impact frames have no direction.
	/// </summary>
	internal static MotherBrainTurretPose BulletImpact { get; } = new(MotherBrainTurretSegment.BulletImpact, null);
	/// <summary>
	/// Record struct equality compares both segment and direction, so Turret(Left) and Bullet(Left)
	/// are different poses.
	/// </summary>
	internal static MotherBrainTurretPose Turret(MotherBrainTurretDirection direction) => new(MotherBrainTurretSegment.TurretPose, direction);
	/// <summary>
	/// Bullet poses use the same eight directions as turret poses but select the bullet sprite
	/// segment.
	/// </summary>
	internal static MotherBrainTurretPose Bullet(MotherBrainTurretDirection direction) => new(MotherBrainTurretSegment.BulletPose, direction);
}
