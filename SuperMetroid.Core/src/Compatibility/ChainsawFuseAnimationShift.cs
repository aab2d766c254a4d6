namespace SuperMetroid.Core.Compatibility;

/// <summary>After the chainsaw lifts the fuse, the pose drops back a step in the run-fall handoff stretch. A move with nowhere to go is reported rather than read as an empty animation.</summary>
[StateGraph]
public sealed partial class ChainsawFuseAnimationShift<TCursor> : IStateGraphNode where TCursor : notnull
{
	/// <summary>
	/// Any cursor missing from this map has nowhere to land, so Shift throws for it rather than
	/// handing back a default cursor.
	/// </summary>
	private readonly IReadOnlyDictionary<TCursor, TCursor> _landings;

	public ChainsawFuseAnimationShift(IReadOnlyDictionary<TCursor, TCursor> landings) => _landings = Ensure.NotNull(landings, nameof(landings));

	/// <summary>Restate the chainsaw's animation move after <paramref name="cursor"/>, reporting one nowhere to land.</summary>
	public TCursor Shift(TCursor cursor) => _landings.TryGetValue(cursor, out TCursor landing) ? landing : throw new InvalidDataException($"The Chainsaw fuse moves the animation at {cursor} onto no animation position.");
}
