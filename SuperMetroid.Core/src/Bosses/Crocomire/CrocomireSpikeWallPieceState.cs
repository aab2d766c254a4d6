using SuperMetroid.Core.Enemies.Projectiles;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.Crocomire;

/// <summary>
/// One spike-wall piece's own live motion: its accelerating sideways rate and its fall rate (docx
/// §8.3 lines 22429–22510). The Arc's own fall rate and the collapse corkscrew's rates belong to the
/// shared schedules (<c>CrocomireSkeletonDefinitions</c>) — only these accelerating pieces' own
/// per-instance values live here.
/// </summary>
internal sealed partial class CrocomireSpikeWallPieceState : EnemyProjectileState
{
	private SignedSixteenSixteen acceleration;

	/// <summary>
	/// Constructed once per spawn from the shared per-piece list; the piece starts falling at the
	/// launch speed.
	/// </summary>
	public CrocomireSpikeWallPieceState(CrocomireSpikeWallPiece piece)
	{
		Piece = Ensure.NotNull(piece);
		// The launch speed is -143/32, about -4.47 px, so the fall rate starts negative and the
		// piece rises before gravity turns it.
		FallSpeed = CrocomireSpikeMotionDefinitions.WallPieceLaunchSpeed;
	}

	internal CrocomireSpikeWallPiece Piece { get; }

	/// <summary>
	/// The piece's current accelerating sideways rate (never negative).
	/// </summary>
	internal SignedSixteenSixteen Acceleration
	{
		get => acceleration;
		set
		{
			// A negative value throws before assignment, so the stored acceleration keeps its
			// previous value.
			acceleration = value.IsNegative
				? throw new ArgumentOutOfRangeException(nameof(value), value, "A spike-wall piece's sideways acceleration is never negative.")
				: value;
		}
	}

	/// <summary>
	/// The piece's current (signed) fall rate.
	/// </summary>
	internal SignedSixteenSixteen FallSpeed { get; set; }
}
