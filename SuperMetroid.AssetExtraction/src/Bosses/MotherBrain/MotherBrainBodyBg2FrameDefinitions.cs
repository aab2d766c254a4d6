/*
 * Holds the fixed data for Mother Brain's body BG2 frames: a version, a file name, a component
 * limit, a per-frame right-shift table, and the ordered list pairing each frame id with a name.
 * MotherBrainBodyBg2FrameCatalog.Load passes the frame list to EnemyBg2Frames.Load. The shift
 * table uses the same ids but covers only part of that list.
 */
using SuperMetroid.Core.Enemies.Artwork;
using System.Collections.Generic;
using System.Collections.Immutable;

namespace SuperMetroid.AssetExtraction.Bosses.MotherBrain;

internal static partial class MotherBrainBodyBg2FrameDefinitions
{
	internal const int MaximumComponents = 8 + 2;
	/// <summary>
	/// MotherBrainBodyBg2FrameCatalog.Load passes the literal 3 to EnemyBg2Frames.Load and does not
	/// read this constant, so the two values must be changed together.
	/// </summary>
	internal const int Version = 3;
	internal const string FileName = "mother-brain-body-bg2-frames.json";

	/// <summary>
	/// Fourteen of the sixteen listed frames have an entry here, in a different order from Frames;
	/// every entry is 4 except the crouched frame, which is 6. The uncrouching and leaning-down
	/// frames have no key, so callers get no value for them, not zero.
	/// </summary>
	internal static IReadOnlyDictionary<EnemyFrameId, int> FramesShiftedRight { get; } =
		new Dictionary<EnemyFrameId, int>
		{
			[EnemyFrameId.MotherBrainBodyBg2StandingFrame] = 4,
			[EnemyFrameId
				.MotherBrainBodyBg2WalkingNearLegLiftingFrame] =
				4,
			[EnemyFrameId
				.MotherBrainBodyBg2WalkingNearLegReachingFirstFrame] =
				4,
			[EnemyFrameId
				.MotherBrainBodyBg2WalkingNearLegPlantingLastFrame] =
				4,
			[EnemyFrameId
				.MotherBrainBodyBg2WalkingLegsApartFirstFrame] =
				4,
			[EnemyFrameId
				.MotherBrainBodyBg2WalkingFarLegLiftingFirstFrame] =
				4,
			[EnemyFrameId
				.MotherBrainBodyBg2WalkingFarLegPassingFrame] =
				4,
			[EnemyFrameId
				.MotherBrainBodyBg2WalkingFarLegPlantingLastFrame] =
				4,
			[EnemyFrameId
				.MotherBrainBodyBg2WalkingLegsTogetherLastFrame] =
				4,
			[EnemyFrameId
				.MotherBrainBodyBg2HandCurlingFirstFrame] =
				4,
			[EnemyFrameId
				.MotherBrainBodyBg2ArmDrawnBackFrame] =
				4,
			[EnemyFrameId
				.MotherBrainBodyBg2ArmFlungOutFrame] =
				4,
			[EnemyFrameId
				.MotherBrainBodyBg2ArmReturningFirstFrame] =
				4,
			[EnemyFrameId
				.MotherBrainBodyBg2CrouchedFrame] =
				6,
		};

	/// <summary>
	/// Sixteen entries, each pairing an id with its snake_case name. Names drop the First or Last
	/// suffix some ids carry, so WalkingNearLegPlantingLastFrame becomes
	/// mother_brain_body_bg2_walking_near_leg_planting, and names cannot be rebuilt from the ids.
	/// </summary>
	internal static ImmutableArray<EnemyFrameName> Frames { get; } =
	[
		new(
			EnemyFrameId.MotherBrainBodyBg2StandingFrame,
			"mother_brain_body_bg2_standing"),
		new(
			EnemyFrameId
				.MotherBrainBodyBg2WalkingNearLegLiftingFrame,
			"mother_brain_body_bg2_walking_near_leg_lifting"),
		new(
			EnemyFrameId.MotherBrainBodyBg2WalkingNearLegReachingFirstFrame,
			"mother_brain_body_bg2_walking_near_leg_reaching"),
		new(
			EnemyFrameId
				.MotherBrainBodyBg2WalkingNearLegPlantingLastFrame,
			"mother_brain_body_bg2_walking_near_leg_planting"),
		new(
			EnemyFrameId
				.MotherBrainBodyBg2WalkingLegsApartFirstFrame,
			"mother_brain_body_bg2_walking_legs_apart"),
		new(
			EnemyFrameId.MotherBrainBodyBg2WalkingFarLegLiftingFirstFrame,
			"mother_brain_body_bg2_walking_far_leg_lifting"),
		new(
			EnemyFrameId.MotherBrainBodyBg2WalkingFarLegPassingFrame,
			"mother_brain_body_bg2_walking_far_leg_passing"),
		new(
			EnemyFrameId
				.MotherBrainBodyBg2WalkingFarLegPlantingLastFrame,
			"mother_brain_body_bg2_walking_far_leg_planting"),
		new(
			EnemyFrameId
				.MotherBrainBodyBg2WalkingLegsTogetherLastFrame,
			"mother_brain_body_bg2_walking_legs_together"),
		new(
			EnemyFrameId.MotherBrainBodyBg2CrouchedFrame,
			"mother_brain_body_bg2_crouched"),
		new(
			EnemyFrameId.MotherBrainBodyBg2UncrouchingFirstFrame,
			"mother_brain_body_bg2_uncrouching"),
		new(
			EnemyFrameId.MotherBrainBodyBg2LeaningDownFrame,
			"mother_brain_body_bg2_leaning_down"),
		new(
			EnemyFrameId.MotherBrainBodyBg2HandCurlingFirstFrame,
			"mother_brain_body_bg2_hand_curling"),
		new(
			EnemyFrameId.MotherBrainBodyBg2ArmDrawnBackFrame,
			"mother_brain_body_bg2_arm_drawn_back"),
		new(
			EnemyFrameId.MotherBrainBodyBg2ArmFlungOutFrame,
			"mother_brain_body_bg2_arm_flung_out"),
		new(
			EnemyFrameId.MotherBrainBodyBg2ArmReturningFirstFrame,
			"mother_brain_body_bg2_arm_returning"),
	];
}
