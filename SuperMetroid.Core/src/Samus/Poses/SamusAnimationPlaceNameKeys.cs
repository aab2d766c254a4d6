/*
 * Assigns each shared Samus animation place name a fixed string key for saved state and wraps the
 * map in an InstalledKeys table. The 24 entries come in the same three groups and the same order
 * as SamusAnimationPlaces.All: jump and spin anchors, then drained anchors, then the two
 * wall-contact rewind frames.
 */
using System.Collections.Generic;
using SuperMetroid.Core;

namespace SuperMetroid.Core.Samus.Poses;

/// <summary>Saved-state keys for the shared animation places.</summary>
internal static partial class SamusAnimationPlaceNameKeys
{
    /// <summary>
    /// The keys are string literals, not nameof, so renaming an enum member leaves its stored key
    /// unchanged, while editing a string changes the key written for that place. The initializer
    /// assigns through the indexer, so a repeated enum member would silently replace the earlier
    /// entry instead of throwing.
    /// </summary>
    internal static InstalledKeys<SamusAnimationPlaceName> Installed { get; } = new(new Dictionary<SamusAnimationPlaceName, string>
    {
        [SamusAnimationPlaceName.NeutralJumpRise] = "NeutralJumpRise",
        [SamusAnimationPlaceName.SpaceJumpSpinStart] = "SpaceJumpSpinStart",
        [SamusAnimationPlaceName.SpaceJumpSpinMiddle] = "SpaceJumpSpinMiddle",
        [SamusAnimationPlaceName.WallJumpOrdinarySpinStart] = "WallJumpOrdinarySpinStart",
        [SamusAnimationPlaceName.WallJumpSpaceJumpSpinStart] = "WallJumpSpaceJumpSpinStart",
        [SamusAnimationPlaceName.WallJumpScrewAttackSpinStart] = "WallJumpScrewAttackSpinStart",
        [SamusAnimationPlaceName.SpinJumpWallJumpReady] = "SpinJumpWallJumpReady",
        [SamusAnimationPlaceName.ScrewAttackWallJumpReady] = "ScrewAttackWallJumpReady",
        [SamusAnimationPlaceName.ScrewAttackSpinStart] = "ScrewAttackSpinStart",
        [SamusAnimationPlaceName.FastFallStart] = "FastFallStart",

        [SamusAnimationPlaceName.DrainedAbleToStandFirst] = "DrainedAbleToStandFirst",
        [SamusAnimationPlaceName.DrainedAbleToStand] = "DrainedAbleToStand",
        [SamusAnimationPlaceName.DrainedUnableToStandFirst] = "DrainedUnableToStandFirst",
        [SamusAnimationPlaceName.DrainedUnableToStandLast] = "DrainedUnableToStandLast",
        [SamusAnimationPlaceName.DrainedUnableToStand] = "DrainedUnableToStand",
        [SamusAnimationPlaceName.DrainedHyperBeamAcquisition] = "DrainedHyperBeamAcquisition",
        [SamusAnimationPlaceName.DrainedRainbowStop] = "DrainedRainbowStop",
        [SamusAnimationPlaceName.DrainedLanding] = "DrainedLanding",
        [SamusAnimationPlaceName.DrainedReleaseCrouching] = "DrainedReleaseCrouching",
        [SamusAnimationPlaceName.DrainedReleaseStanding] = "DrainedReleaseStanding",
        [SamusAnimationPlaceName.DrainedFallInitial] = "DrainedFallInitial",
        [SamusAnimationPlaceName.DrainedPutCrouching] = "DrainedPutCrouching",

        [SamusAnimationPlaceName.ScrewAttackWallContactRewind] = "ScrewAttackWallContactRewind",
        [SamusAnimationPlaceName.SpinJumpWallContactRewind] = "SpinJumpWallContactRewind",
    });
}
