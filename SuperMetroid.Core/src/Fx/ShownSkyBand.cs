using System.Diagnostics.CodeAnalysis;

namespace SuperMetroid.Core.Fx;

/// <summary>
/// One sky band as the frame that just played had it, derived from that frame's own camera.
/// </summary>
[StateGraph]
public readonly partial record struct ShownSkyBand(int FirstRow, int EndRow, int Offset)
{
	/// <summary>First row the band covers, inclusive.</summary>
	public int FirstRow { get; init; } = FirstRow;

	/// <summary>The whole-pixel offset that played.</summary>
	public int Offset { get; init; } = Offset;

	/// <summary>Row one past the last one it covers.</summary>
	public int EndRow { get; init; } = Ensure.BetweenInclusive(FirstRow + 1, int.MaxValue, EndRow);

	/// <summary>Whether the band covers <paramref name="row"/>.</summary>
	public bool Covers(int row) => row >= FirstRow && row < EndRow;
}
