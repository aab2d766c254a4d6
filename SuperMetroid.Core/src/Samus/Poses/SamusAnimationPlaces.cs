/*
 * Collects the installed shared animation places into one read-only list. Jump and spin anchors
 * come from SamusAnimationFrames, drained anchors from SamusDrainedAnimationDefinitions, and
 * rewind frames from SamusWallContactAnimationDefinitions. By name, the 24 entries line up one to
 * one, in the same order, with the keys in SamusAnimationPlaceNameKeys.
 */
using System.Collections.Generic;
using SuperMetroid.Core.Samus.Abilities;
using SuperMetroid.Core.Samus.Movement;

namespace SuperMetroid.Core.Samus.Poses;

/// <summary>Installed shared Samus animation places.</summary>
internal static partial class SamusAnimationPlaces
{
    /// <summary>
    /// The static property initializer builds the list once for the type. Drained entries match
    /// keys that carry a Drained prefix and drop the Frame suffix, so LandingFrame sits where
    /// DrainedLanding sits in the key table.
    /// </summary>
    internal static IReadOnlyList<SamusAnimationPlace> All { get; } =
    [
        SamusAnimationFrames.NeutralJumpRise,
        SamusAnimationFrames.SpaceJumpSpinStart,
        SamusAnimationFrames.SpaceJumpSpinMiddle,
        SamusAnimationFrames.WallJumpOrdinarySpinStart,
        SamusAnimationFrames.WallJumpSpaceJumpSpinStart,
        SamusAnimationFrames.WallJumpScrewAttackSpinStart,

        SamusAnimationFrames.SpinJumpWallJumpReady,
        SamusAnimationFrames.ScrewAttackWallJumpReady,
        SamusAnimationFrames.ScrewAttackSpinStart,
        SamusAnimationFrames.FastFallStart,

        // Drained animation anchors
        SamusDrainedAnimationDefinitions.AbleToStandFirstFrame,
        SamusDrainedAnimationDefinitions.AbleToStandFrame,
        SamusDrainedAnimationDefinitions.UnableToStandFirstFrame,
        SamusDrainedAnimationDefinitions.UnableToStandLastFrame,
        SamusDrainedAnimationDefinitions.UnableToStandFrame,
        SamusDrainedAnimationDefinitions.HyperBeamAcquisitionFrame,
        SamusDrainedAnimationDefinitions.RainbowStopFrame,
        SamusDrainedAnimationDefinitions.LandingFrame,
        SamusDrainedAnimationDefinitions.ReleaseCrouchingFrame,
        SamusDrainedAnimationDefinitions.ReleaseStandingFrame,
        SamusDrainedAnimationDefinitions.FallInitialFrame,
        SamusDrainedAnimationDefinitions.PutCrouchingFrame,

        SamusWallContactAnimationDefinitions.ScrewAttackRewindFrame,
        SamusWallContactAnimationDefinitions.SpinJumpRewindFrame,
    ];
}
