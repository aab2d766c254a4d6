/*
 * Builds a per-pose placement table from four byte tables: Decode checks their lengths, walks the
 * pose numbers 0 to 252, skips numbers that name no pose, and pairs each pose's art origin with an
 * optional per-frame rise array. FrameRises picks that array by movement type and pose family,
 * testing its rules in order so the first match wins. Pinned supplies the fixed two-step arrays
 * those rules share.
 */
using SuperMetroid.Core;
using SuperMetroid.Core.Samus.Movement;
using SuperMetroid.Core.Samus.Poses;
using System.Collections.Immutable;

namespace SuperMetroid.AssetExtraction.Samus;

/// <summary>
/// ROM placement facts read from original SMILE code.
/// </summary>
public static partial class SamusBodyPlacementDecoding {
	/// <summary>
	/// Maps <c>LayeringPose_B1DC</c> and <c>_B209</c> and <c>_B1DE</c> into pose-keyed placement facts.
	/// </summary>
	public static Dictionary<SamusPoseId, SamusBodyPosePlacement> Decode(
		IReadOnlyList<int> artOrigins,
		IReadOnlyList<int> landingOffsets,
		IReadOnlyList<int> postureOffsets,
		IReadOnlyList<int> drainedOffsets) {
		Ensure.NotNull(artOrigins);
		Ensure.NotNull(landingOffsets);
		Ensure.NotNull(postureOffsets);
		Ensure.NotNull(drainedOffsets);
		// Lengths must be exactly 253, 16, 24 and 32, because later steps index these tables
		// directly without bounds checks.
		if (artOrigins.Count != 253 ||
			landingOffsets.Count != SamusBodyPlacementSourceDefinitions.LandingByteCount ||
			postureOffsets.Count != SamusBodyPlacementSourceDefinitions.PostureByteCount ||
			drainedOffsets.Count != SamusBodyPlacementSourceDefinitions.DrainedByteCount) {
			throw new InvalidDataException("Samus body placement tables have an invalid length.");
		}
		Dictionary<SamusPoseId, SamusBodyPosePlacement> placements = [];
		// The loop counter is both the pose number and the index into artOrigins.
		for (int number = 0; number < 253; number++) {
			if (!SamusPoseNumbering.NamesPose(number)) {
				continue;
			}
			SamusPoseId pose = SamusPoseNumbering.FromNumber(number);
			int origin = artOrigins[number];
			// Dictionary.Add throws if two numbers map to the same pose, so each pose must come
			// from one number only.
			placements.Add(pose, new SamusBodyPosePlacement(
				origin,
				FrameRises(pose, number, origin, landingOffsets, postureOffsets, drainedOffsets)));
		}
		return placements;
	}

	/// <summary>
	/// The order of the checks matters: forward-facing Normal poses are tested before the landing
	/// range, so they take the pinned array even if their number falls inside it.
	/// </summary>
	private static int[]? FrameRises(SamusPoseId pose, int number, int origin, IReadOnlyList<int> landingOffsets, IReadOnlyList<int> postureOffsets, IReadOnlyList<int> drainedOffsets) {
		// The factual vanilla source is MovementType, never a pose number.
		SamusMovementType movement = SamusPoseMetadata.ReadMovementType(pose);
		// Forward-facing land and spin-jump-land: square from frame 2.
		if (movement == SamusMovementType.Normal && SamusPoseTraits.IsIn(pose, SamusPoseFamily.ForwardFacing))
			return Pinned(origin, SamusBodyPlacementSourceDefinitions.ForwardFacingFirstLaterFrame, SamusBodyPlacementSourceDefinitions.ForwardFacingLaterRise);
		// Normal landing: LandingPose_B1E5[(Number($ED56)-$35)*4 .. +16].
		int landingIndex = number - SamusPoseNumbers.Number(SamusPoseId.NormalLandingRightPose);
		// 16 / 4 gives four landing rows, so landingIndex must be 0 to 3. For example, index 2
		// skips the first 8 entries.
		if (movement == SamusMovementType.Normal && landingIndex >= 0 && landingIndex < SamusBodyPlacementSourceDefinitions.LandingByteCount / SamusBodyPlacementSourceDefinitions.LandingPoseByteCount)
			return [..landingOffsets.Skip(landingIndex * SamusBodyPlacementSourceDefinitions.LandingPoseByteCount)];
		// Crouch: PosturePose_B1F5[(Number-$29)*2 .. +24], negated.
		int postureIndex = number - SamusPoseNumbers.Number(SamusPoseId.CrouchingRightPose);
		// Transent = MovementType 13.
		if (movement == SamusMovementType.Transent && postureIndex >= 0 && postureIndex < SamusBodyPlacementSourceDefinitions.PostureByteCount / SamusBodyPlacementSourceDefinitions.PosturePoseByteCount)
			return [.. postureOffsets.Skip(postureIndex * SamusBodyPlacementSourceDefinitions.PosturePoseByteCount).Select(static offset => -offset)];
		// DrainedBodyRise_B1A7, shared by facing and gait: frame reads T.FrameIndex, which disambiguates.
		if (SamusPoseTraits.IsIn(pose, SamusPoseFamily.DrainedStanding))
			return [.. drainedOffsets.Select(static offset => -offset)];
		// Drained crouch reuses the standing-drain pin: frames 0 to 4 read the origin, and frame 5
		// onward reads 3.
		if (SamusPoseTraits.IsIn(pose, SamusPoseFamily.DrainedCrouch))
			return Pinned(origin, SamusBodyPlacementSourceDefinitions.DrainedStandingFirstLaterFrame, SamusBodyPlacementSourceDefinitions.DrainedStandingLaterRise);
		// A null result means the pose has no per-frame rise.
		return null;
	}

	/// <summary>
	/// Always returns 256 entries. For example, with origin 5, first frame 2 and rise 1, the array
	/// is 5, 5, then 1 for every later frame.
	/// </summary>
	private static int[] Pinned(int origin, int firstPinnedFrame, int pinnedRise)
		=> [.. Enumerable.Range(0, 256).Select(frame => frame >= firstPinnedFrame ? pinnedRise : origin)];
}
