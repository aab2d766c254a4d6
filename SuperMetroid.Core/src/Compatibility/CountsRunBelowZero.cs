namespace SuperMetroid.Core.Compatibility;

/// <summary>The display reads a count below zero wrapped round. The counts read here are raw 16-bit values, so an ordinary decrement at zero runs below zero.</summary>
public static partial class CountsRunBelowZero
{
	/// <summary>
	/// Counts are signed 16-bit values, from -32768 to 32767.
	/// </summary>
	public const int MaximumValue = short.MaxValue;

	public const int MinimumValue = short.MinValue;

	/// <summary>The raw Samus count with no conversion applied.</summary>
	public static int Require(int count) => count is >= MinimumValue and <= MaximumValue ? count : throw new InvalidOperationException($"Samus count {count} is outside [{MinimumValue}, {MaximumValue}].");

	/// <returns>The same count for zero and above; a negative one wrapped the way the game's sixteen-bit counter puts it up on screen.</returns>
	public static int HudShown(int count)
	{
		count = Require(count);
		// Negating the count cannot overflow, because Require has already capped it at -32768.
		return count >= 0 ? count : WrappingCounter.SubtractCount(0, -count);
	}

	/// <summary>The game's sixteen-bit decrement: the minimum wraps round to the maximum.</summary>
	internal static int DecrementWrapping(int count) => Ensure.BetweenInclusive(MinimumValue, MaximumValue, count, nameof(count)) is MinimumValue ? MaximumValue : count - 1;
}
