using System.Diagnostics.CodeAnalysis;

namespace SuperMetroid.Core.Bosses.Ridley;
/// <summary>
/// Accepts divisors from SmallestDivisor to LargestDivisor inclusive, that is 1 through 16.
/// </summary>
public static partial class RidleyInertia
{
	///<summary>Validates one of Ridley's sixteen inertia divisors.</summary>
	public static int Divisor(int divisor) =>
		Ensure.BetweenInclusive(
			RidleyInertiaDefinitions.SmallestDivisor,
			RidleyInertiaDefinitions.LargestDivisor,
			divisor,
			nameof(divisor));
}
