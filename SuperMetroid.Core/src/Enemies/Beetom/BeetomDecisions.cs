/*
 * Holds the Beetom's random decision tables: a weighted pick among idling, short hops and long
 * hops with a heading, and a separate chance for facing right. Of the 8 weight units, short hops
 * hold 4 (2 per heading) and long hops hold 2, so each heading gets 3 units in all against idle's
 * 2.
 */
using SuperMetroid.Core.Compatibility;

namespace SuperMetroid.Core.Enemies.Beetom;

internal static partial class BeetomDecisions
{
    /// <summary>
    /// Weights total 8 (idle 2, six hop entries 1 each), the same as the OneOf(8) sample field.
    /// Idle alone carries a null heading.
    /// </summary>
    internal static readonly WeightedRandomChoice<BeetomDistantChoice> DistantChoice = new(
        RandomSampleField.OneOf(8),
        new WeightedRandomOutcome<BeetomDistantChoice>(2, new(BeetomAction.StartIdling, null)),
        new WeightedRandomOutcome<BeetomDistantChoice>(1, new(BeetomAction.StartShortHop, Core.Spatial.HorizontalDirection.Left)),
        new WeightedRandomOutcome<BeetomDistantChoice>(1, new(BeetomAction.StartShortHop, Core.Spatial.HorizontalDirection.Right)),
        new WeightedRandomOutcome<BeetomDistantChoice>(1, new(BeetomAction.StartShortHop, Core.Spatial.HorizontalDirection.Left)),
        new WeightedRandomOutcome<BeetomDistantChoice>(1, new(BeetomAction.StartShortHop, Core.Spatial.HorizontalDirection.Right)),
        new WeightedRandomOutcome<BeetomDistantChoice>(1, new(BeetomAction.StartLongHop, Core.Spatial.HorizontalDirection.Left)),
        new WeightedRandomOutcome<BeetomDistantChoice>(1, new(BeetomAction.StartLongHop, Core.Spatial.HorizontalDirection.Right)));

    /// <summary>
    /// Draws on its own two-value sample field, not the eight-value field that the distant-choice
    /// table reads.
    /// </summary>
    internal static readonly RandomChance FacesRight = RandomChance.Highest(1, RandomSampleField.OneOf(2));
}
