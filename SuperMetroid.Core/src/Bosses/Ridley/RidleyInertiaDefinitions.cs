using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.Ridley;
///<summary>Named values and fractions from Ridley's INERTIA_TABLE and velocity bounds.</summary>
public static partial class RidleyInertiaDefinitions
{
	///<summary>Smallest of Ridley's sixteen inertia divisors.</summary>
	public const int SmallestDivisor = 1;

	///<summary>Largest of Ridley's sixteen inertia divisors.</summary>
	public const int LargestDivisor = 16;

	///<summary>Death flip uses the largest divisor the first time it changes direction.</summary>
	public const int DeathDivisor = LargestDivisor;

	///<summary>Positive velocity limit ($0500, fifth pixel).</summary>
	public static SignedEightEight MaximumVelocity { get; } =
		SignedEightEight.FromPixels(5);

	///<summary>Negative velocity limit ($FB00, negative fifth pixel).</summary>
	public static SignedEightEight MinimumVelocity { get; } =
		SignedEightEight.FromPixels(-5);

	///<summary>Manual x-reversal reaches only half of the normal acceleration.</summary>
	public static SignedEightEight ReversalAcceleration { get; } =
		SignedEightEight.FromPixelFraction(1, 32);

	///<summary>$4000 is one-eighth of the acceleration toward the old motion.</summary>
	public static SignedEightEight DeathReversalBoost { get; } =
		SignedEightEight.FromPixelFraction(1, SmallestDivisor * 16);
}
