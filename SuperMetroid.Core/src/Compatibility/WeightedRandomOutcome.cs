namespace SuperMetroid.Core.Compatibility
{
	/// <summary>An outcome of a <see cref="WeightedRandomChoice{TOutcome}"/> and how many of its field's values it takes.</summary>
	public readonly partial record struct WeightedRandomOutcome<TOutcome>(int Values, TOutcome Outcome);
}
