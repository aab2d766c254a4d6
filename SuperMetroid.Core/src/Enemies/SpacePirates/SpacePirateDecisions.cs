using SuperMetroid.Core.Compatibility;

namespace SuperMetroid.Core.Enemies.SpacePirates;

/// <summary>
/// The original `RANDOM_JUMP_TABLE` decisions, including each documented quirk.
/// Source: `RidleyPlusTools/data/randomObjects/space-pirate.bb`,
/// `CheckToDoLowJump`, `RndCarryOn`, and `ChooseUpOrDown`.
/// </summary>
internal static partial class SpacePirateDecisions
{
    /// <summary>The documented divekick quirk: only one of four rolls can repeat the drawn direction.</summary>
    internal static readonly RandomChance DivekickDrawnAgain = RandomChance.Lowest(1, RandomSampleField.OneOf(4));

    /// <summary>The chase's vertical coin: one of two rolls, taken from the top.</summary>
    internal static readonly RandomChance ClimbsUp = RandomChance.Highest(1, RandomSampleField.OneOf(2));
}
