/*
 * Holds the random fields and chances behind Draygon's attack choices, goop volleys, turret
 * choice, death smoke and dying scatter. Each one is a static readonly value built once, and each
 * X/Y pair uses OneOf for X and SecondOf for Y.
 */
using SuperMetroid.Core.Compatibility;

namespace SuperMetroid.Core.Bosses.Draygon;

internal static partial class DraygonRandomDefinitions
{
	// Chooses between Draygon's swoop and its goop spread.
	internal static readonly RandomChance SwoopsRatherThanSpitsGoop =
		RandomChance.Highest(0x01, RandomSampleField.OneOf(0x02));

	/// <summary>
	/// Uses Lowest, where the swoop choice above uses Highest, with the same 0x01 threshold but
	/// over a field of 0x10 instead of 0x02.
	/// </summary>
	internal static readonly RandomChance GoopVolleySteps =
		RandomChance.Lowest(0x01, RandomSampleField.OneOf(0x10));

	internal static readonly RandomSampleField GoopAngleSpread =
		RandomSampleField.OneOf(0x40);

	internal static readonly RandomSampleField TurretChoice =
		RandomSampleField.OneOf(0x04);

	internal static readonly RandomSampleField DeathSmokeX =
		RandomSampleField.OneOf(0x80);
	internal static readonly RandomSampleField DeathSmokeY =
		RandomSampleField.SecondOf(0x40);

	internal static readonly RandomSampleField DyingScatterX =
		RandomSampleField.OneOf(0x80);
	internal static readonly RandomSampleField DyingScatterY =
		RandomSampleField.SecondOf(0x80);

	/// <summary>
	/// Has the widest field in this class, 0x100, with a Lowest test at 0x01.
	/// </summary>
	internal static readonly RandomChance TailWhips =
		RandomChance.Lowest(0x01, RandomSampleField.OneOf(0x100));
}
