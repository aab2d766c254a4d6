/*
 * Builds Kraid's body-part animations as plain data: Segments maps each foot, arm, lint and nail
 * segment to a list of beats made by the small helpers at the bottom. Those beats are timed
 * frames, held frames, event cues and markers. StartingAt wraps each segment into an Animation
 * that either holds at its end or loops, and StartingWith looks one up. Forward walking and
 * lunging share one 31-beat foot step from ForwardStep and differ only in the duration table
 * passed in. StartingAt reads Segments while the class initializes, so Segments must stay declared
 * above it.
 */
using System.Collections.Generic;
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Enemies.Artwork;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.Kraid;

internal static partial class KraidAnimations
{
	/// <summary>
	/// Cue and Mark beats carry no duration and sit directly before the frame they accompany, so
	/// moving a frame without its cues shifts which frame they fire with. Walk and lunge append the
	/// same tail after ForwardStep: a StepLeft cue on a (-6, 0) frame, the WalkReachesEnd marker,
	/// then a plain planted frame, adding 2 ticks. The walk totals 90 + 2 = 92 ticks and the lunge
	/// 37 + 2 = 39. FootWalkingBackward replays the step's offsets in roughly reverse order with
	/// StepRight cues. The swing then eases from (-12, 12) back toward zero.
	/// </summary>
	internal static AnimationSegments<KraidPartSegment, KraidPartPose, KraidPartCue> Segments { get; } = new(new Dictionary<KraidPartSegment, AnimationBeat<KraidPartPose, KraidPartCue>[]>
	{
		[KraidPartSegment.FootInitial] =
		[
			HoldSunk(EnemyFrameId.KraidFootPlanted)
		],
		[KraidPartSegment.FootNeutral] =
		[
			Hold(EnemyFrameId.KraidFootPlanted)
		],
		[KraidPartSegment.FootWalkingForward] =
		[
			.. ForwardStep(WalkStepDurations),
			Cue(KraidPartCue.StepLeft),
			Step(EnemyFrameId.KraidFootPlanted, new(-6, 0), duration: 1),
			Mark(KraidPartCue.WalkReachesEnd),
			Show(EnemyFrameId.KraidFootPlanted, duration: 1)
		],
		[KraidPartSegment.FootLungeForward] =
		[
			.. ForwardStep(LungeStepDurations),
			Cue(KraidPartCue.StepLeft),
			Step(EnemyFrameId.KraidFootPlanted, new(-6, 0), duration: 1),
			Mark(KraidPartCue.WalkReachesEnd),
			Show(EnemyFrameId.KraidFootPlanted, duration: 1)
		],
		[KraidPartSegment.FootWalkingBackward] =
		[
			Mark(KraidPartCue.WalkPlaysOn),
			Cue(KraidPartCue.StepRight),
			Show(EnemyFrameId.KraidFootPlanted, duration: 4),
			Cue(KraidPartCue.StepRight),
			Step(EnemyFrameId.KraidFootPlanted, new(-4, 0), duration: 1),
			Cue(KraidPartCue.StepRight),
			Step(EnemyFrameId.KraidFootLifting, new(2, 5), duration: 1),
			Cue(KraidPartCue.StepRight),
			Step(EnemyFrameId.KraidFootLifting, new(0, 5), duration: 1),
			Cue(KraidPartCue.StepRight),
			Step(EnemyFrameId.KraidFootLifting, new(-2, 5), duration: 1),
			Cue(KraidPartCue.StepRight),
			Step(EnemyFrameId.KraidFootLifting, new(-4, 5), duration: 1),
			Cue(KraidPartCue.StepRight),
			Step(EnemyFrameId.KraidFootLifting, new(-6, 5), duration: 1),
			Cue(KraidPartCue.RaiseBody),
			Cue(KraidPartCue.StepRight),
			Step(EnemyFrameId.KraidFootLifting, new(-8, 5), duration: 1),
			Cue(KraidPartCue.RaiseBody),
			Cue(KraidPartCue.StepRight),
			Step(EnemyFrameId.KraidFootLifting, new(-10, 5), duration: 1),
			Cue(KraidPartCue.RaiseBody),
			Cue(KraidPartCue.StepRight),
			Step(EnemyFrameId.KraidFootLifting, new(-12, 5), duration: 1),
			Cue(KraidPartCue.RaiseBody),
			Cue(KraidPartCue.StepRight),
			Step(EnemyFrameId.KraidFootRaised, new(-4, 11), duration: 1),
			Cue(KraidPartCue.LowerBodyAndShake),
			Cue(KraidPartCue.StepRight),
			Step(EnemyFrameId.KraidFootRaised, new(-6, 11), duration: 1),
			Cue(KraidPartCue.LowerBodyAndShake),
			Cue(KraidPartCue.StepRight),
			Step(EnemyFrameId.KraidFootReaching, new(4, 0), duration: 1),
			Cue(KraidPartCue.LowerBodyAndShake),
			Cue(KraidPartCue.StepRight),
			Step(EnemyFrameId.KraidFootReaching, new(2, 0), duration: 1),
			Cue(KraidPartCue.LowerBodyAndShake),
			Cue(KraidPartCue.StepSound),
			Show(EnemyFrameId.KraidFootReaching, duration: 1),
			Step(EnemyFrameId.KraidFootSwinging, new(-12, 12), duration: 20),
			Step(EnemyFrameId.KraidFootSwinging, new(-10, 10), duration: 4),
			Step(EnemyFrameId.KraidFootSwinging, new(-8, 8), duration: 4),
			Step(EnemyFrameId.KraidFootSwinging, new(-6, 6), duration: 4),
			Step(EnemyFrameId.KraidFootSwinging, new(-4, 4), duration: 4),
			Step(EnemyFrameId.KraidFootSwinging, new(-2, 2), duration: 4),
			Show(EnemyFrameId.KraidFootSwinging, duration: 4),
			Show(EnemyFrameId.KraidFootRaised, duration: 4),
			Step(EnemyFrameId.KraidFootLifting, new(-8, -4), duration: 4),
			Step(EnemyFrameId.KraidFootLifting, new(-6, -3), duration: 1),
			Step(EnemyFrameId.KraidFootLifting, new(-4, -2), duration: 1),
			Step(EnemyFrameId.KraidFootLifting, new(-2, -1), duration: 1),
			Show(EnemyFrameId.KraidFootLifting, duration: 1),
			Step(EnemyFrameId.KraidFootPlanted, new(-8, -4), duration: 1),
			Step(EnemyFrameId.KraidFootPlanted, new(-6, -3), duration: 1),
			Step(EnemyFrameId.KraidFootPlanted, new(-4, -2), duration: 1),
			Mark(KraidPartCue.WalkReachesEnd),
			Step(EnemyFrameId.KraidFootPlanted, new(-2, -1), duration: 1)
		],
		[KraidPartSegment.ArmNormal] =
		[
			Mark(KraidPartCue.ArmSwingBegins),
			.. ArmSwing(duration: 6, depth: null),
			Mark(KraidPartCue.ArmReachesPause),
			Show(EnemyFrameId.KraidArmRaisedClawOpen, duration: 6)
		],
		[KraidPartSegment.ArmNormalPause] =
		[
			Show(EnemyFrameId.KraidArmRaisedClawClosed, duration: 32),
			Cue(KraidPartCue.SlowArmBelowHalfHealth)
		],
		[KraidPartSegment.ArmSlow] =
		[
			.. ArmSwing(duration: 8, depth: null),
			Show(EnemyFrameId.KraidArmRaisedClawOpen, duration: 8),
			Show(EnemyFrameId.KraidArmRaisedClawClosed, duration: 48),
			Cue(KraidPartCue.SlowArmBelowHalfHealth)
		],
		[KraidPartSegment.ArmRisingOrSinking] =
		[
			.. ArmSwing(duration: 6, depth: ActorDepth.BehindFrontParts),
			Sunk(EnemyFrameId.KraidArmRaisedClawOpen, duration: 6),
			Sunk(EnemyFrameId.KraidArmRaisedClawClosed, duration: 32)
		],
		[KraidPartSegment.ArmDyingOrPreparingToLunge] =
		[
			Show(EnemyFrameId.KraidArmRaisedClawClosed, duration: 6),
			Show(EnemyFrameId.KraidArmDroopingDiagonal, duration: 6),
			Hold(EnemyFrameId.KraidArmOutstretched)
		],
		[KraidPartSegment.LintInitial] =
		[
			Hold(EnemyFrameId.KraidLintBudding)
		],
		[KraidPartSegment.LintPostGrowth] =
		[
			Hold(EnemyFrameId.KraidLintGrown)
		],
		[KraidPartSegment.NailLoop] =
		[
			Show(EnemyFrameId.KraidNailTurned0, duration: 3),
			Show(EnemyFrameId.KraidNailTurned45, duration: 3),
			Show(EnemyFrameId.KraidNailTurned90, duration: 3),
			Show(EnemyFrameId.KraidNailTurned135, duration: 3),
			Show(EnemyFrameId.KraidNailTurned180, duration: 3),
			Show(EnemyFrameId.KraidNailTurned225, duration: 3),
			Show(EnemyFrameId.KraidNailTurned270, duration: 3),
			Show(EnemyFrameId.KraidNailTurned315, duration: 3)
		]
	});

	/// <summary>
	/// Each entry plays whole segments. Those ending in a held frame, and the forward foot moves,
	/// use AnimationEnd.Holds, while the rest loop. ArmNormal and ArmNormalPause describe the same
	/// two-segment loop entered at different points: 16 × 6 + 6 = 102 ticks of swing plus 32 ticks
	/// of pause, 134 per cycle either way. The keys match the 13 keys of Segments.
	/// </summary>
	internal static Dictionary<KraidPartSegment, Animation<KraidPartSegment>> StartingAt { get; } = new()
	{
		[KraidPartSegment.FootInitial] = new([Segments.Whole(KraidPartSegment.FootInitial)], AnimationEnd.Holds),
		[KraidPartSegment.FootNeutral] = new([Segments.Whole(KraidPartSegment.FootNeutral)], AnimationEnd.Holds),
		[KraidPartSegment.FootWalkingForward] = new([Segments.Whole(KraidPartSegment.FootWalkingForward)], AnimationEnd.Holds),
		[KraidPartSegment.FootLungeForward] = new([Segments.Whole(KraidPartSegment.FootLungeForward)], AnimationEnd.Holds),
		[KraidPartSegment.FootWalkingBackward] = Animation<KraidPartSegment>.Looping([Segments.Whole(KraidPartSegment.FootWalkingBackward)]),
		[KraidPartSegment.ArmNormal] = Animation<KraidPartSegment>.Looping([Segments.Whole(KraidPartSegment.ArmNormal), Segments.Whole(KraidPartSegment.ArmNormalPause)]),
		[KraidPartSegment.ArmNormalPause] = Animation<KraidPartSegment>.Looping([Segments.Whole(KraidPartSegment.ArmNormalPause), Segments.Whole(KraidPartSegment.ArmNormal)]),
		[KraidPartSegment.ArmSlow] = Animation<KraidPartSegment>.Looping([Segments.Whole(KraidPartSegment.ArmSlow)]),
		[KraidPartSegment.ArmRisingOrSinking] = Animation<KraidPartSegment>.Looping([Segments.Whole(KraidPartSegment.ArmRisingOrSinking)]),
		[KraidPartSegment.ArmDyingOrPreparingToLunge] = new([Segments.Whole(KraidPartSegment.ArmDyingOrPreparingToLunge)], AnimationEnd.Holds),
		[KraidPartSegment.LintInitial] = new([Segments.Whole(KraidPartSegment.LintInitial)], AnimationEnd.Holds),
		[KraidPartSegment.LintPostGrowth] = new([Segments.Whole(KraidPartSegment.LintPostGrowth)], AnimationEnd.Holds),
		[KraidPartSegment.NailLoop] = Animation<KraidPartSegment>.Looping([Segments.Whole(KraidPartSegment.NailLoop)])
	};

	/// <summary>
	/// Uses the dictionary indexer, so a segment with no entry in StartingAt throws
	/// KeyNotFoundException rather than returning a default.
	/// </summary>
	internal static Animation<KraidPartSegment> StartingWith(KraidPartSegment segment) => StartingAt[segment];

	/// <summary>
	/// Produces 16 beats that run the claw from raised and closed down to LevelClawFoldedFlat, then
	/// back up through the same level poses in reverse. The sequence stops at LoweringClawHooked,
	/// so callers add the raised frames themselves. At duration 6 the swing lasts 96 ticks, and at
	/// 8 it lasts 128. Passing a depth puts every pose at that depth, as ArmRisingOrSinking does.
	/// </summary>
	private static AnimationBeat<KraidPartPose, KraidPartCue>[] ArmSwing(int duration, ActorDepth? depth) =>
	[
		Pose(EnemyFrameId.KraidArmRaisedClawClosed, duration, depth),
		Pose(EnemyFrameId.KraidArmRaisedClawOpen, duration, depth),
		Pose(EnemyFrameId.KraidArmLoweringClawHooked, duration, depth),
		Pose(EnemyFrameId.KraidArmLevelClawHooked, duration, depth),
		Pose(EnemyFrameId.KraidArmLevelClawHangingDown, duration, depth),
		Pose(EnemyFrameId.KraidArmLevelClawCurlingUnder, duration, depth),
		Pose(EnemyFrameId.KraidArmLevelClawTucked, duration, depth),
		Pose(EnemyFrameId.KraidArmLevelClawTuckedTight, duration, depth),
		Pose(EnemyFrameId.KraidArmLevelClawFolded, duration, depth),
		Pose(EnemyFrameId.KraidArmLevelClawFoldedFlat, duration, depth),
		Pose(EnemyFrameId.KraidArmLevelClawTuckedTight, duration, depth),
		Pose(EnemyFrameId.KraidArmLevelClawTucked, duration, depth),
		Pose(EnemyFrameId.KraidArmLevelClawCurlingUnder, duration, depth),
		Pose(EnemyFrameId.KraidArmLevelClawHangingDown, duration, depth),
		Pose(EnemyFrameId.KraidArmLevelClawHooked, duration, depth),
		Pose(EnemyFrameId.KraidArmLoweringClawHooked, duration, depth)
	];

	/// <summary>
	/// Unlike Show, this always assigns Depth, so a null depth sets Depth to null explicitly.
	/// </summary>
	private static AnimationBeat<KraidPartPose, KraidPartCue> Pose(EnemyFrameId picture, int duration, ActorDepth? depth) =>
		new AnimationBeat<KraidPartPose, KraidPartCue>.Frame(new(picture) { Depth = depth }, duration);

	/// <summary>
	/// Counted as eleven 4s, one 3, five 1s, 16, 1, three 4s and nine 1s, this gives exactly the 31
	/// entries ForwardStep indexes (0 through 30), summing to 90 ticks. For example, index 17, the
	/// widest swing at (-12, 12), lasts 16 ticks. Indices 19 through 21 last 4 ticks each. A
	/// shorter list makes ForwardStep throw IndexOutOfRangeException. The property builds a new
	/// array on every read.
	/// </summary>
	private static int[] WalkStepDurations =>
		[
			.. DefinitionRun.Repeated(4, 11),
			3,
			.. DefinitionRun.Repeated(1, 5),
			16,
			1,
			.. DefinitionRun.Repeated(4, 3),
			.. DefinitionRun.Repeated(1, 9)
		];

	/// <summary>
	/// Also 31 entries: seventeen 1s, then 4, 1, three 2s and nine 1s, summing to 37 ticks. The
	/// lunge therefore runs the same poses as the walk in well under half the time. The one longer
	/// beat, 4 ticks, falls on index 17, the widest swing.
	/// </summary>
	private static int[] LungeStepDurations =>
		[
			.. DefinitionRun.Repeated(1, 17),
			4,
			1,
			.. DefinitionRun.Repeated(2, 3),
			.. DefinitionRun.Repeated(1, 9)
		];

	/// <summary>
	/// Places the foot through planted, lifting, raised, swinging and reaching pictures, using
	/// durations[i] for the i-th timed frame. Offsets grow in equal steps within each picture, such
	/// as (-2, -1) to (-8, -4). From the first reaching frame on, every frame carries a StepLeft
	/// cue. The first three reaching frames and the first raised frame also carry RaiseBody. The
	/// next two raised frames and first two lifting frames carry LowerBodyAndShake instead.
	/// StepSound fires once, before the (-8, 5) lifting frame.
	/// </summary>
	private static AnimationBeat<KraidPartPose, KraidPartCue>[] ForwardStep(int[] durations) =>
	[
		Show(EnemyFrameId.KraidFootPlanted, durations[0]),
		Step(EnemyFrameId.KraidFootPlanted, new(-2, -1), durations[1]),
		Step(EnemyFrameId.KraidFootPlanted, new(-4, -2), durations[2]),
		Step(EnemyFrameId.KraidFootPlanted, new(-6, -3), durations[3]),
		Step(EnemyFrameId.KraidFootPlanted, new(-8, -4), durations[4]),
		Show(EnemyFrameId.KraidFootLifting, durations[5]),
		Step(EnemyFrameId.KraidFootLifting, new(-2, -1), durations[6]),
		Step(EnemyFrameId.KraidFootLifting, new(-4, -2), durations[7]),
		Step(EnemyFrameId.KraidFootLifting, new(-6, -3), durations[8]),
		Step(EnemyFrameId.KraidFootLifting, new(-8, -4), durations[9]),
		Show(EnemyFrameId.KraidFootRaised, durations[10]),
		Show(EnemyFrameId.KraidFootSwinging, durations[11]),
		Step(EnemyFrameId.KraidFootSwinging, new(-2, 2), durations[12]),
		Step(EnemyFrameId.KraidFootSwinging, new(-4, 4), durations[13]),
		Step(EnemyFrameId.KraidFootSwinging, new(-6, 6), durations[14]),
		Step(EnemyFrameId.KraidFootSwinging, new(-8, 8), durations[15]),
		Step(EnemyFrameId.KraidFootSwinging, new(-10, 10), durations[16]),
		Step(EnemyFrameId.KraidFootSwinging, new(-12, 12), durations[17]),
		Cue(KraidPartCue.RaiseBody),
		Cue(KraidPartCue.StepLeft),
		Show(EnemyFrameId.KraidFootReaching, durations[18]),
		Cue(KraidPartCue.RaiseBody),
		Cue(KraidPartCue.StepLeft),
		Step(EnemyFrameId.KraidFootReaching, new(2, 0), durations[19]),
		Cue(KraidPartCue.RaiseBody),
		Cue(KraidPartCue.StepLeft),
		Step(EnemyFrameId.KraidFootReaching, new(4, 0), durations[20]),
		Cue(KraidPartCue.RaiseBody),
		Cue(KraidPartCue.StepLeft),
		Step(EnemyFrameId.KraidFootRaised, new(-6, 11), durations[21]),
		Cue(KraidPartCue.LowerBodyAndShake),
		Cue(KraidPartCue.StepLeft),
		Step(EnemyFrameId.KraidFootRaised, new(-4, 11), durations[22]),
		Cue(KraidPartCue.LowerBodyAndShake),
		Cue(KraidPartCue.StepLeft),
		Step(EnemyFrameId.KraidFootLifting, new(-12, 5), durations[23]),
		Cue(KraidPartCue.LowerBodyAndShake),
		Cue(KraidPartCue.StepLeft),
		Step(EnemyFrameId.KraidFootLifting, new(-10, 5), durations[24]),
		Cue(KraidPartCue.LowerBodyAndShake),
		Cue(KraidPartCue.StepLeft),
		Cue(KraidPartCue.StepSound),
		Step(EnemyFrameId.KraidFootLifting, new(-8, 5), durations[25]),
		Cue(KraidPartCue.StepLeft),
		Step(EnemyFrameId.KraidFootLifting, new(-6, 5), durations[26]),
		Cue(KraidPartCue.StepLeft),
		Step(EnemyFrameId.KraidFootLifting, new(-4, 5), durations[27]),
		Cue(KraidPartCue.StepLeft),
		Step(EnemyFrameId.KraidFootLifting, new(-2, 5), durations[28]),
		Cue(KraidPartCue.StepLeft),
		Step(EnemyFrameId.KraidFootLifting, new(0, 5), durations[29]),
		Cue(KraidPartCue.StepLeft),
		Step(EnemyFrameId.KraidFootLifting, new(2, 5), durations[30])
	];

	/// <summary>
	/// Sets neither Placement nor Depth, leaving both at the pose's defaults.
	/// </summary>
	private static AnimationBeat<KraidPartPose, KraidPartCue> Show(EnemyFrameId picture, int duration) =>
		new AnimationBeat<KraidPartPose, KraidPartCue>.Frame(new(picture), duration);

	/// <summary>
	/// Only Placement is set. The offset is in room pixels, and Depth keeps the pose default.
	/// </summary>
	private static AnimationBeat<KraidPartPose, KraidPartCue> Step(EnemyFrameId picture, Offset16<RoomPixels> step, int duration) =>
		new AnimationBeat<KraidPartPose, KraidPartCue>.Frame(new(picture) { Placement = step }, duration);

	/// <summary>
	/// A timed frame drawn at BehindFrontParts depth, with no placement offset.
	/// </summary>
	private static AnimationBeat<KraidPartPose, KraidPartCue> Sunk(EnemyFrameId picture, int duration) =>
		new AnimationBeat<KraidPartPose, KraidPartCue>.Frame(new(picture) { Depth = ActorDepth.BehindFrontParts }, duration);

	/// <summary>
	/// A held frame takes no duration. Segments built from one, such as FootNeutral and the lint
	/// poses, are paired in StartingAt with AnimationEnd.Holds.
	/// </summary>
	private static AnimationBeat<KraidPartPose, KraidPartCue> Hold(EnemyFrameId picture) =>
		new AnimationBeat<KraidPartPose, KraidPartCue>.HeldFrame(new(picture));

	/// <summary>
	/// Same as Hold but at BehindFrontParts depth. FootInitial uses it, so the foot starts behind
	/// the front parts.
	/// </summary>
	private static AnimationBeat<KraidPartPose, KraidPartCue> HoldSunk(EnemyFrameId picture) =>
		new AnimationBeat<KraidPartPose, KraidPartCue>.HeldFrame(new(picture) { Depth = ActorDepth.BehindFrontParts });

	/// <summary>
	/// Wraps a cue as an Event beat, which has no pose or duration.
	/// </summary>
	private static AnimationBeat<KraidPartPose, KraidPartCue> Cue(KraidPartCue cue) => new AnimationBeat<KraidPartPose, KraidPartCue>.Event(cue);

	/// <summary>
	/// Wraps a cue as a Marker beat instead of an Event. Segments use it for points in the timeline
	/// such as WalkReachesEnd and ArmSwingBegins.
	/// </summary>
	private static AnimationBeat<KraidPartPose, KraidPartCue> Mark(KraidPartCue moment) => new AnimationBeat<KraidPartPose, KraidPartCue>.Marker(moment);
}
