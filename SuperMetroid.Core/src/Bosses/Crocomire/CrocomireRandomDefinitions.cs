/*
 * Holds the fixed sampling fields, chances and speed range that Crocomire's acid smoke, bridge
 * fragments, dust and projectile-attack choice draw from. All of them are static readonly and are
 * shared by every caller.
 */
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.Crocomire;

/// <summary>Authored domains for Crocomire's derived randomness.</summary>
static partial class CrocomireRandomDefinitions
{
    internal const int AcidSmokeLeftExtraPixels = 1;

    internal static readonly RandomSampleField AcidSmokeXOffset =
        RandomSampleField.OneOf(64);

    /// <summary>
    /// The side is decided from the roll CrocomireRandomRolls.AcidSmokeSide, not from a field
    /// declared here.
    /// </summary>
    internal static readonly RandomChance AcidSmokeRisesOnRight =
        RandomChance.Highest(1, CrocomireRandomRolls.AcidSmokeSide);

    /// <summary>
    /// Unlike the other fields here, this one is built with SecondOf instead of OneOf.
    /// </summary>
    internal static readonly RandomSampleField AcidSmokeRise =
        RandomSampleField.SecondOf(32);

    /// <summary>
    /// Combines a OneOf(64) field, CrocomireBridgeFragmentDefinitions.SlowestFall and a 1/256-pixel
    /// SignedEightEight value.
    /// </summary>
    internal static readonly RandomSpeed BridgeFragmentFallSpeed = new(
        RandomSampleField.OneOf(64),
        CrocomireBridgeFragmentDefinitions.SlowestFall,
        SignedEightEight.FromPixelFraction(1, 256));

    /// <summary>
    /// The three dust fields differ only in the argument to OneOf: 8, 16 and 32.
    /// </summary>
    internal static readonly RandomSampleField DustJitter =
        RandomSampleField.OneOf(8);

    internal static readonly RandomSampleField SpikeWallDustSpread =
        RandomSampleField.OneOf(16);

    internal static readonly RandomSampleField FootDustOffset =
        RandomSampleField.OneOf(32);

    /// <summary>
    /// Pairs the value 1024 with a OneOf(4096) field through RandomChance.Lowest.
    /// </summary>
    internal static readonly RandomChance ProjectileAttack =
        RandomChance.Lowest(1024, RandomSampleField.OneOf(4096));
}
