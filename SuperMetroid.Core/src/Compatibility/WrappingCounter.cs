namespace SuperMetroid.Core.Compatibility;

/// <summary>
/// Unsigned 16-bit counts as the game keeps them: taking one below zero wraps it to the top of the range.
/// </summary>
[StateGraphCatalog]
public static partial class WrappingCounter
{
	/// <summary>The ceiling at which the counter wraps back around to zero.</summary>
	public const int LargestCount = 0xFFFF;

	/// <summary>
	/// Takes the count down one, wrapping at zero, and starts a wrapping countdown from the result.
	/// </summary>
	public static CountdownStep Decrement(int value) => new(WrappingCountdown.Start(DecrementCount(value)));

	/// <summary>What <see cref="Decrement"/> alone would leave the count as, taking a wrap at 0 into account.</summary>
	public static int DecrementCount(int value) => Ensure.BetweenInclusive(0, LargestCount, value) - 1 & LargestCount;

	/// <summary>The count taken up one, wrapping past <see cref="LargestCount"/> back to zero.</summary>
	public static int IncrementCount(int value) => Ensure.BetweenInclusive(0, LargestCount, value) + 1 & LargestCount;

	/// <summary>The count plus a step, wrapping within the 16-bit range.</summary>
	public static int AddCount(int value, int step) =>
		(Ensure.BetweenInclusive(0, LargestCount, value) + Ensure.BetweenInclusive(0, LargestCount, step)) & LargestCount;

	/// <summary>The count less a step, wrapping within the 16-bit range.</summary>
	public static int SubtractCount(int value, int step) =>
		AddCount(value, (0x10000 - Ensure.BetweenInclusive(0, LargestCount, step)) & LargestCount);

	/// <summary>A count a <c>bpl</c> reads below zero: the upper half of the 16-bit range, counting as negative.</summary>
	public static bool ReadsBelowZero(int value) => Ensure.BetweenInclusive(0, LargestCount, value) > 0x7FFF;

	/// <summary>
	/// Whether a count is behind a limit: their 16-bit difference, read as signed, is below zero.
	/// </summary>
	public static bool IsBehind(int value, int limit) =>
		(short)(Ensure.BetweenInclusive(0, LargestCount, value) - Ensure.BetweenInclusive(0, LargestCount, limit)) < 0;
}
