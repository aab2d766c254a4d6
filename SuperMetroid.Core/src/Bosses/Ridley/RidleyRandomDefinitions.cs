/*
 * Holds the random sample fields and chances that Ridley's behavior draws from, each built once as
 * a static read-only value. Most draw from OneOf fields; TailCurlinessChanges draws from a
 * RangePart field and PogoBounceHeadsAwayFromSamus from the Whole sample.
 */
using SuperMetroid.Core.Compatibility;

namespace SuperMetroid.Core.Bosses.Ridley;

internal static partial class RidleyRandomDefinitions
{
	internal static readonly RandomChance CeresBabySilentJump =
		RandomChance.Highest(1, RandomSampleField.OneOf(2));
	internal static readonly RandomSampleField FireballJitter =
		RandomSampleField.OneOf(8);
	internal static readonly RandomSampleField PogoTimer =
		RandomSampleField.OneOf(64);
	internal static readonly RandomSampleField PogoChoice =
		RandomSampleField.OneOf(4);
	internal static readonly RandomSampleField WallSweepTimer =
		RandomSampleField.OneOf(32);
	internal static readonly RandomChance OrdinaryAttackPogos =
		RandomChance.Lowest(4, RandomSampleField.OneOf(8));
	internal static readonly RandomChance DamageBoostingAttackLunges =
		RandomChance.Lowest(6, RandomSampleField.OneOf(8));
	internal static readonly RandomSampleField TailCurliness =
		RandomSampleField.OneOf(16);
	internal static readonly RandomChance WallSweepFireballs =
		RandomChance.Highest(128, RandomSampleField.OneOf(256));
	internal static readonly RandomChance TailWhips =
		RandomChance.Highest(16, RandomSampleField.OneOf(256));
	internal static readonly RandomChance TailCurlinessChanges =
		RandomChance.Highest(1, RandomSampleField.RangePart(256));
	internal static readonly RandomChance PogoBounceHeadsAwayFromSamus =
		RandomChance.Lowest(1365, RandomSampleField.Whole);
}
