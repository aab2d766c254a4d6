using System.Collections.Immutable;
using System.Diagnostics.CodeAnalysis;

namespace SuperMetroid.Core.Fx.ColourEffects;

/// <summary>
/// A palette fade as the game counts it: a fixed number of steps this fade
/// runs and how many have run so far.
/// </summary>
// Held as two ints, which are what gets saved; IsComplete is Moved == Length,
// so the complete state is exactly (length, length).
[StateGraph("SuperMetroid.Core.Fx.ColourEffects.StepCountedFadeProgress")]
internal readonly partial record struct StepCountedFadeProgress
{
	private StepCountedFadeProgress(int moved, int length)
	{
		// Length is set first since Moved's range reads it; a zero length is rejected.
		Length = Ensure.BetweenInclusive(1, int.MaxValue, length, nameof(length));
		// Moved stays in 0..Length, the range that Then's clamp and IsComplete rely on.
		Moved = Ensure.BetweenInclusive(0, Length, moved, nameof(moved));
	}

	internal int Moved { get; }

	internal int Length { get; }

	internal bool IsComplete => Moved == Length;

	// The start of a fade of this length: no steps run yet.
	internal static StepCountedFadeProgress Started(int length) =>
		new(moved: 0, length);

	// A fade that begins complete.
	internal static StepCountedFadeProgress Complete(int length) =>
		new(moved: length, length);

	// One step run, clamped at Length so a complete fade stays complete.
	internal StepCountedFadeProgress Then() =>
		new(Math.Min(Moved + 1, Length), Length);

	// Re-express this position as one measured from `moved` instead:
	// `Moved - moved` steps of the `Length - moved` that remain. A fade with
	// nothing remaining is complete at (1, 1).
	internal StepCountedFadeProgress Since(int moved)
	{
		// moved may not pass Moved, or the rebased Moved would go negative.
		Ensure.BetweenInclusive(0, Moved, moved, nameof(moved));
		// E.g. (3, 8).Since(2) is (1, 6); (8, 8).Since(8) leaves 0, which no length may be.
		var remaining = Length - moved;
		return remaining == 0
			? new StepCountedFadeProgress(moved: 1, length: 1)
			: new StepCountedFadeProgress(Moved - moved, remaining);
	}
}
