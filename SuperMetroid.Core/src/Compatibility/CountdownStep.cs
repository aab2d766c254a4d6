namespace SuperMetroid.Core.Compatibility;

/// <summary>The countdown remaining after one frame's step.</summary>
[StateGraph]
public readonly partial record struct CountdownStep(WrappingCountdown Remaining) : IStateGraphNode
{
	/// <summary>
	/// All three read through to Remaining, so they follow its wrapping sign.
	/// </summary>
	public bool IsZero => Remaining.IsZero;
	public bool IsNegative => Remaining.IsNegative;
	public bool IsZeroOrNegative => Remaining.IsZeroOrNegative;
}
