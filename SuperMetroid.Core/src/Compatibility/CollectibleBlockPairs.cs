namespace SuperMetroid.Core.Compatibility;

/// <summary>The Collectible Block rotates its placement around the four variant pairs it can hold at once, one turn per stand.</summary>
[StateGraph]
public sealed partial class CollectibleBlockPairs : IStateGraphNode
{
	public enum Pair
	{
		Solid,
		FirstDoor,
		SecondDoor,
		ThirdDoor,
	}

	/// <summary>The pairs named free for COLLECTIBLE_BLOCK_PAIR in placement order; every one but the Solid pair is a door.</summary>
	[StateGraphCatalog, StateGraph(StateGraphForm.Sequence)]
	public static IReadOnlyList<Pair> InTurn { get; } = [Pair.Solid, Pair.FirstDoor, Pair.SecondDoor, Pair.ThirdDoor];

	/// <summary>
	/// A restored value must lie from 0 to 3, or the InTurn lookup in Take throws.
	/// </summary>
	[StateGraph]
	private int _turn;

	public Pair Take()
	{
		Pair pair = InTurn[_turn];
		// Wraps after ThirdDoor, so _turn runs 0, 1, 2, 3, 0 and the fifth Take returns Solid
		// again.
		_turn = (_turn + 1) % InTurn.Count;
		return pair;
	}
}
