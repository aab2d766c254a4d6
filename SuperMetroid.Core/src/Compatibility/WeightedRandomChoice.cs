namespace SuperMetroid.Core.Compatibility
{
	using System.Collections.Immutable;

	/// <summary>A choice among two or more outcomes weighted by how many of a random field's values each takes, in the order given.</summary>
	public sealed partial class WeightedRandomChoice<TOutcome> : IStateGraphNode
	{
		/// <summary>
		/// Order matters, because each outcome takes the next run of field values after those
		/// before it.
		/// </summary>
		private readonly ImmutableArray<WeightedRandomOutcome<TOutcome>> _outcomes;

		/// <summary>Gives <paramref name="outcomes"/>, in order, the values of <paramref name="field"/>: each takes from one to all of them,
		/// and together they take every value exactly once.</summary>
		public WeightedRandomChoice(RandomSampleField field, params ReadOnlySpan<WeightedRandomOutcome<TOutcome>> outcomes)
		{
			var placements = 0;
			foreach (var outcome in outcomes)
			{
				// Each outcome must take at least one value and no more than the field has.
				placements += Ensure.BetweenInclusive(1, field.Outcomes, outcome.Values, "outcome.Values");
			}

			// The values must add up to exactly the field's count, so every field value picks
			// exactly one outcome.
			if (outcomes.Length < 2 || placements != field.Outcomes)
			{
				throw new ArgumentException(
					$"A weighted random choice gives all {field.Outcomes} values of its field to two or more outcomes; these give {placements} to {outcomes.Length}.",
					nameof(outcomes));
			}

			Field = field;
			_outcomes = ImmutableArray.Create(outcomes);
		}

		/// <summary>A choice giving each value of <paramref name="field"/> to the next of <paramref name="outcomes"/> in turn.</summary>
		/// <exception cref="ArgumentException">Fewer than two outcomes are given, or more than <paramref name="field"/>'s values can give a turn apiece.</exception>
		public static WeightedRandomChoice<TOutcome> InTurn(RandomSampleField field, params ReadOnlySpan<TOutcome> outcomes)
		{
			if (outcomes.Length < 2 || outcomes.Length > field.Outcomes)
			{
				throw new ArgumentException(
					$"A choice taken in turn gives the {field.Outcomes} values of its field to two through that many outcomes, not {outcomes.Length}.",
					nameof(outcomes));
			}

			// Each field value is given to one outcome, with the outcomes taken in turn. For
			// example, five values over A and B give A, B, A, B, A, so A takes three.
			var placements = new WeightedRandomOutcome<TOutcome>[field.Outcomes];
			var turn = CyclingSequence<TOutcome>.StartOf([.. outcomes]);
			for (var read = 0; read < placements.Length; read++)
			{
				placements[read] = new(1, turn.Current);
				turn = turn.Next;
			}

			return new(field, placements);
		}

		internal RandomSampleField Field { get; }

		/// <summary>The outcome <paramref name="sample"/> draws.</summary>
		public TOutcome Choose(int sample) => ChooseAt(Field.Of(sample));

		/// <summary>The outcome <paramref name="sample"/> draws once RNG has advanced by <paramref name="advancedBy"/>.</summary>
		public TOutcome Choose(int sample, int advancedBy) => ChooseAt(Field.OfAdvancedBy(sample, advancedBy));

		/// <summary>
		/// Walks the runs in order, subtracting each one's size. For example, with weights 3, 5 and
		/// 8, the value 6 passes the first run with 3 left and lands in the second.
		/// </summary>
		private TOutcome ChooseAt(int fieldValue)
		{
			var remaining = fieldValue;
			// The last outcome is never tested, because the constructor ensures that anything left
			// falls in it.
			foreach (var outcome in _outcomes.AsSpan()[..^1])
			{
				if (remaining < outcome.Values)
				{
					return outcome.Outcome;
				}

				remaining -= outcome.Values;
			}

			return _outcomes[^1].Outcome; // The last outcome holds the placements the rest do not.
		}
	}
}
