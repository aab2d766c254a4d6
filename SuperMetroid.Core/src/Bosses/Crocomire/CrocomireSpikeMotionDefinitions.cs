using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.Crocomire;

/// <summary>
/// The eight spike-wall pieces and their per-piece fall rules, shared by the step-2 cage spawn and
/// the Break-out kill's body spawn (docx §8.3, lines 22370–22387, 22326–22342).
///
/// <para>
/// The Arc's own fall rate and the collapse corkscrew's rates live on their drag-geometry schedules
/// (see <c>CrocomireSkeletonDefinitions</c>) rather than here: only the pieces' own rates,
/// consumed by <see cref="CrocomireSpikeWallPieceState"/>'s movement, belong in this shared table.
/// </para>
/// </summary>
internal static partial class CrocomireSpikeMotionDefinitions
{
	/// <summary>
	/// The fall's target floor — the piece's own Y at rest (<c>#$00a8</c>).
	/// </summary>
	internal const int LandingY = 168;

	/// <summary>
	/// How many growth increments a piece's acceleration cap spans.
	/// </summary>
	internal const int MaximumAccelerationPerIncrement = 16;

	/// <summary>
	/// The pieces' fall acceleration.
	/// </summary>
	internal static readonly SignedSixteenSixteen PieceGravity = SignedSixteenSixteen.FromPixelFraction(3, 16);

	/// <summary>
	/// The step by which the pieces' acceleration growth differs from one piece to the next.
	/// </summary>
	private static readonly SignedSixteenSixteen GrowthStep = SignedSixteenSixteen.FromPixelFraction(17, 2048);

	/// <summary>
	/// The pieces from the top of the wall down; every other piece plays the crumble.
	/// </summary>
	internal static IReadOnlyList<CrocomireSpikeWallPiece> Pieces { get; } =
	[
		new(
			SignedSixteenSixteen.FromPixelFraction(255, 4096),
			FastestSpeed: 6,
			Depth: 0,
			CrumbleSound: CrocomireSoundDefinitions.Crumble),
		new(
			GrowthStep * 7,
			FastestSpeed: 5,
			Depth: 16,
			CrumbleSound: null),
		new(
			GrowthStep * 6,
			FastestSpeed: 4,
			Depth: 32,
			CrumbleSound: CrocomireSoundDefinitions.Crumble),
		new(
			GrowthStep * 5,
			FastestSpeed: 3,
			Depth: 48,
			CrumbleSound: null),
		new(
			GrowthStep * 4,
			FastestSpeed: 2,
			Depth: 64,
			CrumbleSound: CrocomireSoundDefinitions.Crumble),
		new(
			GrowthStep * 3,
			FastestSpeed: 2,
			Depth: 80,
			CrumbleSound: null),
		new(
			GrowthStep * 2,
			FastestSpeed: 1,
			Depth: 96,
			CrumbleSound: CrocomireSoundDefinitions.Crumble),
		new(
			GrowthStep * 1,
			FastestSpeed: 1,
			Depth: 112,
			CrumbleSound: null),
	];

	/// <summary>
	/// The pieces' upward launch speed, the fall rate each piece starts with.
	/// </summary>
	internal static readonly SignedSixteenSixteen WallPieceLaunchSpeed = SignedSixteenSixteen.FromPixelFraction(-143, 32);
}
