/*
 * Exposes one static forward-walk chance, built once at type initialization.
 */
using SuperMetroid.Core.Compatibility;

namespace SuperMetroid.Core.Bosses.MotherBrain;

public static partial class MotherBrainForwardWalkDefinitions {
	public static readonly RandomChance ForwardWalk =
		RandomChance.Highest(64, RandomSampleField.OneOf(4096));
}
