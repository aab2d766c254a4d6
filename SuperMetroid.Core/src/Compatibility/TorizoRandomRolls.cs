using System.Collections.Immutable;

namespace SuperMetroid.Core.Compatibility;

// The Torizo's random rolls: the chances that pass only when every sampled bit field is clear, and the
// single sampled fields behind its drool turn, eye beam spread and low-health drool form.
internal static partial class TorizoRandomRolls
{
    /// <summary>
    /// Every listed field must be clear for the roll to pass, so adding a field can only make it
    /// pass as often or less often.
    /// </summary>
    internal static RandomClearBitsChance LowHealthDrool { get; } = RandomClearBitsChance.WhenAllClear([
        new(1, 1),
        new(6, 1),
        new(8, 1),
        new(15, 1),
    ]);

    internal static RandomClearBitsChance LowHealthEggs { get; } = RandomClearBitsChance.WhenAllClear([
        new(1, 1),
        new(8, 1),
    ]);

    internal static RandomClearBitsChance MediumRangeAttack { get; } = RandomClearBitsChance.WhenAllClear([
        new(4, 1),
        new(8, 1),
    ]);

    /// <summary>
    /// Single sampled fields rather than chances; nothing here tests them for clear bits.
    /// </summary>
    internal static RandomSampleField DroolTurningAngle { get; } = new(1, 8);
    internal static RandomSampleField EyeBeamSpread { get; } = new(1, 4);
    internal static RandomSampleField LowHealthDroolForm { get; } = new(2, 3);
}
