/*
 * Holds the weighted table from which Ceres Ridley picks its next attack phase.
 */
using SuperMetroid.Core.Compatibility;

namespace SuperMetroid.Core.Bosses.Ridley;

internal static partial class CeresRidleyAttackDefinitions
{
    /// <summary>
    /// Weights 4+5+1+5+1 total 16, the count passed to OneOf; fireball appears in three entries, so
    /// it holds 6 of 16 weight against 5 each for lunge and swoop.
    /// </summary>
    internal static readonly WeightedRandomChoice<CeresRidleyPhase> Attack =
        new(RandomSampleField.OneOf(16),
            new WeightedRandomOutcome<CeresRidleyPhase>(4, CeresRidleyPhase.FireballMoveToPosition),
            new WeightedRandomOutcome<CeresRidleyPhase>(5, CeresRidleyPhase.LungeSetup),
            new WeightedRandomOutcome<CeresRidleyPhase>(1, CeresRidleyPhase.FireballMoveToPosition),
            new WeightedRandomOutcome<CeresRidleyPhase>(5, CeresRidleyPhase.SwoopSetup),
            new WeightedRandomOutcome<CeresRidleyPhase>(1, CeresRidleyPhase.FireballMoveToPosition));
}
