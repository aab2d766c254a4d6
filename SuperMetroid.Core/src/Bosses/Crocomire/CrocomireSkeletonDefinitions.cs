using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.Crocomire;

/// <summary>
/// Crocomire's lethal skeleton — the 256px corpse of the boss that the player drowns in acid and
/// must outrun through the spike-filled colossus chamber before the collapse finishes (docx §8.3,
/// lines 22387–22665). <c>SCHEDULE_CROCOMIRE_SKELETON_BEHIND_WALL</c> (<c>$A7:C91B</c>) places the
/// corpse at <c>X=$01e0</c>, <c>Y=$0036</c> and zeroes both velocities.
///
/// <para>
/// Structure mirrors <c>CrocomireSpikeMotionDefinitions</c>: the drag-reactive rates
/// (<c>PLM_CROCOMIRE_SKELETON_ACCELERATION_BREAKOUT/ARC/COLLAPSE</c>, <c>$A7:C7DD..C7F7</c>) are
/// grouped here rather than duplicated into each of the several scheduled behaviours that use them.
/// </para>
/// </summary>
internal static partial class CrocomireSkeletonDefinitions
{
	/// <summary>
	/// Waiting behind the wall — <c>SCHEDULE</c>'s <c>X=$01e0</c>, <c>Y=$0036</c>.
	/// </summary>
	internal static readonly Position16<RoomPixels> BehindWallPosition = new(480, 54);

	/// <summary>
	/// The first upheaval's rise drift (<c>#$0002</c>, <c>$A7:C920</c>) — drift rather than velocity.
	/// </summary>
	internal const int RiverDrift = 2;

	/// <summary>Where the first upheaval stops — Crocomire's river surface (docx §2.1).</summary>
	internal const int RiverY = 220;

	/// <summary>Where, during Break-out, the skeleton's drag control ends.</summary>
	internal const int WallApproachX = 640;

	/// <summary>The limit of the backwards approach behind the wall (<c>CMPW #$0038</c>,
	/// <c>$A7:C97F</c>).</summary>
	internal const int BehindWallReachY = 56;

	/// <summary>The spike-wall section Crocomire's mouth peeks over (docx §8.3, lines 22515–22520).</summary>
	internal static readonly Position16<RoomPixels> SpikeWallTop = new(528, 56);

	/// <summary>
	/// How many slow iterations the Break-out spike wall takes to break.
	/// </summary>
	internal const int SpikedWallUpdates = 129;

	/// <summary>The gap between Break-out ending and the Arc beginning.</summary>
	internal const int FallDelay = 80;

	/// <summary>Where the Break-out ends on the <em>X</em> axis.</summary>
	internal const int BreakOutEndX = 224;

	/// <summary>Where the Arc ends — <c>SPIKED_WALL_BROKEN</c>'s <c>X=$0240</c> (<c>$A7:CA1A</c>).</summary>
	internal const int ArcEndX = 576;

	/// <summary>
	/// The Arc's fall rate, <c>7/8</c> px/iteration, held there as <em>drift</em> — deliberately not
	/// added to velocity.
	/// </summary>
	internal static readonly SignedSixteenSixteen ArcFallSpeed = SignedSixteenSixteen.FromPixelFraction(7, 8);

	/// <summary>
	/// Collapse's rise stops after this many iterations — <c>CROCOMIRE_SKELETON_RISE_COLLAPSE</c>'s
	/// <c>#$0010</c> counter (<c>$A7:CACD</c>).
	/// </summary>
	internal const int DropCount = 16;

	/// <summary>Collapse's corkscrew base X (<c>SCHEDULE_CROCOMIRE_SKELETON_DROP</c>'s <c>#$0240</c>,
	/// <c>$A7:CAF3</c>).</summary>
	internal const int DropLeft = ArcEndX;

	/// <summary>The floor Collapse stops at — <c>DROPPED_CROCOMIRE_DEFEATED</c>'s init <c>Y=$0060</c>
	/// (<c>$A7:CB85</c>).</summary>
	internal const int DropTop = 96;

	/// <summary>The dust burst on the defeat's last iteration — <c>#$0010</c> past <see cref="DropTop"/>,
	/// <c>$A7:CB8D</c>.</summary>
	internal const int DefeatDustOffset = 16;

	/// <summary>Slow-to-fast rate, fastish drag (<c>PLM_CROCOMIRE_SKELETON_ACCELERATION_BREAKOUT</c>,
	/// <c>$A7:C7DD</c>) — Break-out's control of the skeleton's lateral drag.</summary>
	internal static readonly CrocomireSkeletonAcceleration BreakOut = new(SignedSixteenSixteen.FromPixelFraction(1, 2), MaximumWholePixels: 2);

	/// <summary>Slow-to-fast rate, barely any drag — <c>PLM_CROCOMIRE_SKELETON_ACCELERATION_ARC</c>'s
	/// (<c>$A7:C7EE</c>).</summary>
	internal static readonly CrocomireSkeletonAcceleration Arc = new(SignedSixteenSixteen.FromPixelFraction(1, 32), MaximumWholePixels: 5);

	/// <summary>Slow-to-fast rate, the most drag — <c>PLM_CROCOMIRE_SKELETON_ACCELERATION_COLLAPSE</c>'s
	/// (<c>$A7:C7F7</c>); waiting out Crocomire's mouth before the defeat.</summary>
	internal static readonly CrocomireSkeletonAcceleration Collapse = new(SignedSixteenSixteen.FromPixelFraction(1, 16), MaximumWholePixels: 6);

	/// <summary>
	/// Where the corpse is drawn, relative to its <c>{Left, Top}</c> — shared by the dust burst and
	/// the defeat (<c>#$0040, #$0015</c>, <c>$A7:C8A6</c>).
	/// </summary>
	internal static readonly Offset16<RoomPixels> CorpseOffset = new(64, 21);
}
