namespace SuperMetroid.Core.Compatibility
{
	/// <summary>A sixteen-bit frame countdown that wraps past zero to $FFFF and reports negative.</summary>
	public readonly partial record struct WrappingCountdown
	{
		/// <summary>
		/// Counts from this value up have the sign bit set.
		/// </summary>
		private const int NegativeFrom = 0x8000;

		public const int LongestStart = 0xFFFF;

		/// <summary>
		/// Because the count is stored as a ushort, every cast back into it wraps modulo 65536.
		/// </summary>
		private readonly ushort count;

		private WrappingCountdown(ushort frames)
		{
			count = frames;
		}

		/// <summary>The frames still counting before this reaches zero.</summary>
		public int RemainingFrames => count;

		/// <summary>True when the count is zero.</summary>
		public bool IsZero => count == 0;

		/// <summary>True when the count reads negative as a signed sixteen-bit value.</summary>
		public bool IsNegative => count >= NegativeFrom;

		public bool IsZeroOrNegative => IsZero || IsNegative;

		/// <summary>True if this countdown's remaining frames are <paramref name="frames"/>.</summary>
		public bool IsAt(int frames) => count == frames;

		/// <summary>True while the count, in whole phases of <paramref name="phaseFrames"/>, is odd.</summary>
		public bool IsInAlternatePhase(int phaseFrames) => count / Ensure.BetweenInclusive(1, LongestStart, phaseFrames, "phaseFrames") % 2 != 0;

		/// <summary><c>(count / phaseFrames) % <paramref name="phases"/></c>: which of <paramref name="phases"/> the time left is currently in, each held for <paramref name="phaseFrames"/> frames.</summary>
		public int CyclePhase(int phaseFrames, int phases)
			=> count / Ensure.BetweenInclusive(1, LongestStart, phaseFrames, "phaseFrames")
				% Ensure.BetweenInclusive(1, LongestStart, phases, "phases");

		/// <summary>Which of one or more <paramref name="looks"/> the frames left select, stepping back one look each frame.</summary>
		internal CyclingSequence<T> PlaceIn<T>(IReadOnlyList<T> looks)
		{
			if (Ensure.NotNull(looks, nameof(looks)).Count == 0)
			{
				throw new ArgumentException("A countdown selects a place among one or more looks.", nameof(looks));
			}

			// The index is reversed so that looks advance in order as the count falls. With three
			// looks, counts 7, 6 and 5 select 1, 2 and 0.
			return CyclingSequence<T>.At(looks, looks.Count - 1 - CyclePhase(phaseFrames: 1, looks.Count));
		}

		/// <summary>Adds <paramref name="frames"/> while the count lies in an even phase of that many frames, else leaves it as it is.</summary>
		/// <exception cref="ArgumentOutOfRangeException"><paramref name="frames"/> is not a power of two.</exception>
		public WrappingCountdown Sustained(int frames)
		{
			// A power of two up to 0x8000 divides 65536 evenly, so the phases keep their pattern
			// across the wrap.
			if (!int.IsPow2(Ensure.BetweenInclusive(1, NegativeFrom, frames, nameof(frames))))
			{
				throw new ArgumentOutOfRangeException(nameof(frames), frames,
					"Sustained frames divide the countdown's rounds only as a power of two.");
			}

			// For example, with frames 16, a count of 5 is in phase 0 and becomes 21, while a
			// count of 20 is in phase 1 and stays as it is.
			return CyclePhase(phaseFrames: frames, phases: 2) == 0 ? AddFrames(frames) : this;
		}

		public static WrappingCountdown Start(int frames) => new((ushort)Ensure.BetweenInclusive(0, LongestStart, frames, nameof(frames)));

		public static WrappingCountdown OneFrame => Start(1);

		/// <summary>The step to the countdown's next frame.</summary>
		public CountdownStep Decrement() => WrappingCounter.Decrement(count);

		/// <summary>One frame less if any are left, sticking at zero once they are gone.</summary>
		public WrappingCountdown DecrementToZero() => count != 0 ? new((ushort)(count - 1)) : this;

		/// <summary>The count moved by <paramref name="frames"/>, wrapping sixteen-bit.</summary>
		public WrappingCountdown AddFrames(int frames)
			=> new((ushort)(count + Ensure.BetweenInclusive(-LongestStart, LongestStart, frames, nameof(frames))));

		public override string ToString() => $"{count} frames";
	}
}
