/*
 * Gathers the Torizo boss's random rolls as static read-only values, built once when the class is
 * first used; each one pairs one or more sampled fields with a chance, a speed or a set of
 * choices.
 */
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Spatial;
namespace SuperMetroid.Core.Bosses.Torizo;

internal static partial class TorizoRandomDefinitions {
    /// <summary>
    /// Both fields split the sample two ways, and the forward leap is taken only when all listed
    /// fields come up clear.
    /// </summary>
    internal static readonly RandomClearBitsChance ForwardLeap
        = RandomClearBitsChance.WhenAllClear([
            RandomSampleField.OneOf(2),
            RandomSampleField.SecondOf(2),
        ]);

    internal static readonly RandomSpeed InitialDroolFall = new(
        RandomSampleField.OneOf(32),
        TorizoMotionDefinitions.InitialDroolSlowestFall,
        SignedEightEight.FromPixelFraction(1, 256));

    internal static readonly RandomSampleField DroolFacingSpread = RandomSampleField.OneOf(16);

    internal static readonly RandomSampleField InitialDroolYJitter = RandomSampleField.OneOf(4);
    internal static readonly RandomSampleField InitialDroolXJitter = RandomSampleField.OneOf(4);

    /// <summary>
    /// The first choice enters the shared projectile animation at the no-delay drool segment; the
    /// other two are the short and long forming animations.
    /// </summary>
    internal static readonly WeightedRandomChoice<Animation<TorizoProjectileSegment>> LowHealthDroolForm
        = WeightedRandomChoice<Animation<TorizoProjectileSegment>>.InTurn(
            TorizoRandomRolls.LowHealthDroolForm,
            [
                TorizoProjectileAnimations.StartingAt[TorizoProjectileSegment.DroolNoDelay],
                TorizoProjectileAnimations.DroolFormingShort,
                TorizoProjectileAnimations.DroolFormingLong,
            ]);

    internal static readonly RandomChance SonicBoomFliesHigh = RandomChance.Highest(1, RandomSampleField.OneOf(2));
    /// <summary>
    /// Pairs a 256-way sample with a base of minus half a pixel and a step of 1/256 pixel.
    /// </summary>
    internal static readonly RandomSpeed VelocityJitter = new(
        RandomSampleField.OneOf(256),
        SignedEightEight.FromPixelFraction(-1, 2),
        SignedEightEight.FromPixelFraction(1, 256));
}
