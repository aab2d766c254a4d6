using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.Kraid;

/// <summary>The random rolls Kraid and the Fake Kraid use.</summary>
internal static partial class KraidRandomDefinitions
{
    /// <summary>The shared Fake Kraid start roll's starting value.</summary>
    internal const int FakeKraidStartDelayBase = 2;

    /// <summary>The shared Fake Kraid reload roll's starting value.</summary>
    internal const int FakeKraidSpikeReloadBase = 17;

    /// <summary>The shared Fake Kraid walk-motion roll's starting value.</summary>
    internal const int FakeKraidWalkStepBase = 7;

    /// <summary>The shared Fake Kraid spit roll's starting value.</summary>
    internal const int FakeKraidSpitDecisionBase = 3;

    /// <summary>The extra pixel a left-starting rising rock is moved by.</summary>
    internal const int RisingRockLeftExtraPixels = 1;

    /// <summary>The random field selecting the Fake Kraid's start delay.</summary>
    internal static readonly RandomSampleField FakeKraidStartDelay = RandomSampleField.OneOf(4);

    /// <summary>The random field selecting the Fake Kraid's spike reload.</summary>
    internal static readonly RandomSampleField FakeKraidSpikeReloadSpread = RandomSampleField.OneOf(64);

    /// <summary>The random field selecting the Fake Kraid's walk motion.</summary>
    internal static readonly RandomSampleField FakeKraidWalkStepSpread = RandomSampleField.OneOf(4);

    /// <summary>The random field selecting whether the Fake Kraid spits.</summary>
    internal static readonly RandomSampleField FakeKraidSpitDecisionSpread = RandomSampleField.OneOf(4);

    /// <summary>The slowest fall speed of a ceiling rock.</summary>
    internal static readonly SignedEightEight CeilingRockSlowestFall = SignedEightEight.FromPixelFraction(1, 4);

    /// <summary>The random fall speed of a ceiling rock.</summary>
    internal static readonly RandomSpeed CeilingRockFallSpeed = new(
        RandomSampleField.OneOf(64),
        Slowest: CeilingRockSlowestFall,
        Step: SignedEightEight.FromPixelFraction(1, 256));

    /// <summary>The steps choosing Kraid's thinking delay.</summary>
    internal static readonly WeightedRandomChoice<int> ThinkingDelaySteps = WeightedRandomChoice<int>.InTurn(
        RandomSampleField.OneOf(8),
        2, 1, 2, 3, 4, 5, 6, 7);

    /// <summary>Whether a nail waits for a lint.</summary>
    internal static readonly RandomChance NailWaitsForLint = RandomChance.Highest(
        1, RandomSampleField.OneOf(2));

    /// <summary>Whether a rising rock flies right.</summary>
    internal static readonly RandomChance RisingRockFliesRight = RandomChance.Highest(
        1, KraidRandomRolls.RisingRockFlight);

    /// <summary>A rising rock's horizontal start offset.</summary>
    internal static readonly RandomSampleField RisingRockOffset = RandomSampleField.OneOf(64);

    /// <summary>Whether a rising rock starts to the right of Kraid.</summary>
    internal static readonly RandomChance RisingRockStartsOnRight = RandomChance.Highest(
        1, RandomSampleField.OneOf(2));

    /// <summary>A rising rock's random horizontal speed.</summary>
    internal static readonly RandomSpeed RisingRockXSpeed = new(
        KraidRandomRolls.RisingRockSideSpeed,
        Slowest: SignedEightEight.Zero,
        Step: SignedEightEight.FromPixelFraction(1, 16));
}
