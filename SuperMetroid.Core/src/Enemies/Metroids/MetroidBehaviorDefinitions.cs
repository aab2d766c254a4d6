/*
 * Holds the fixed tuning values and the weighted cry roll for Metroid behavior: escape steps,
 * latch and aim distances, per-distance speed factors, flash and freeze durations, and drain
 * fractions for each suit.
 */
using System.Runtime.CompilerServices;

using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Metroids;

/// <summary>Constants and weighted rolls shared by the Metroid enemy family.</summary>
internal static partial class MetroidBehaviorDefinitions
{
	/// <summary>Four two-pixel steps cycling right, down, left and up.</summary>
	internal static readonly Offset16<RoomPixels>[] EscapeMoves =
	[
		new(2, 0), new(0, 2), new(-2, 0), new(0, -2),
	];

	/// <summary>
	/// Tied to the step table's length, so adding or removing a step changes the escape length; the
	/// four steps sum to zero, so a full cycle ends where it began.
	/// </summary>
	internal static int EscapeDuration => EscapeMoves.Length;

	/// <summary>Eight equally weighted cries.</summary>
	internal static readonly WeightedRandomChoice<SoundEffectId> Cry = new(
		RandomSampleField.OneOf(8),
		[
			new(1, EnemySound.MetroidDrain),
			new(1, EnemySound.RisingSqueal),
			new(1, EnemySound.ShotMetroid),
			new(1, EnemySound.MetroidDrain),
			new(1, EnemySound.RisingSqueal),
			new(1, EnemySound.ShotMetroid),
			new(1, EnemySound.RisingSqueal),
			new(1, EnemySound.ShotMetroid),
		]);

	internal const int LatchDistance = 8;

	internal const int AimAboveSamus = 8;

	internal const int ClosingSpeedPerDistance = 32;

	/// <summary>
	/// A quarter pixel per unit of distance in 16.16 fixed point; the shot recoil factor below is
	/// half of this, an eighth.
	/// </summary>
	internal static readonly SignedSixteenSixteen BodyAttackThrowPerDistance =
		SignedSixteenSixteen.FromPixelFraction(1, 4);

	internal static readonly SignedSixteenSixteen ShotRecoilPerDistance =
		SignedSixteenSixteen.FromPixelFraction(1, 8);

	internal const int EscapeFlashDuration = 2;
	internal const int IceFlashDuration = 4;
	internal const int FrozenHurtFlashExtension = 8;

	internal const int DrainSoundLeastHealth = 30;

	/// <summary>
	/// The drain fractions halve from Power Suit to Varia to Gravity: 3/4, 3/8, 3/16 of energy.
	/// </summary>
	internal static readonly EnergyAmount GravityDrainFraction = EnergyAmount.FromEnergyFraction(3, 16);
	internal static readonly EnergyAmount VariaDrainFraction = EnergyAmount.FromEnergyFraction(3, 8);
	internal static readonly EnergyAmount PowerSuitDrainFraction = EnergyAmount.FromEnergyFraction(3, 4);

	internal const int FrozenDuration = 400;
	internal const int FastestChase = 3;
	/// <summary>
	/// The same three-pixel limit as FastestChase, held as a 16.16 fixed value.
	/// </summary>
	internal static readonly SignedSixteenSixteen FastestHoming =
		SignedSixteenSixteen.FromWholePixels(FastestChase);
	internal const int FrozenDeathDropCount = 5;
}
