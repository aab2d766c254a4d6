using System.Collections.Immutable;
using System.Diagnostics.CodeAnalysis;

namespace SuperMetroid.Core.Fx;

/// <summary>
/// What the ordered scrolling sky publishes for the current frame: the camera, and one offset per
/// latched band, topmost first.
/// </summary>
[StateGraph]
public sealed partial record class ScrollingSkyLayer(
	int CameraRow,
	[property: StateGraph] ImmutableArray<ShownSkyBand> Bands,
	bool ShowsDrift) : IStateGraphNode
{
	/// <summary>The camera row the layer was shown for.</summary>
	public int CameraRow { get; init; } = CameraRow;

	/// <summary>
	/// Whether the drift was advanced for this frame. False while paused, so a frozen backdrop is
	/// visibly frozen instead of misleadingly still, and the difference is provable by comparison.
	/// </summary>
	public bool ShowsDrift { get; init; } = ShowsDrift;

	/// <summary>The bands, topmost first.</summary>
	[StateGraph]
	public ImmutableArray<ShownSkyBand> Bands
	{
		internal get;
		// Re-checks on init as well, so a with-expression cannot slip an overlapping band list
		// past the top-down rule.
		init => field = RequireTopDown(value);
	} = RequireTopDown(Bands);

	/// <summary>The band covering <paramref name="row"/>, if any.</summary>
	public ShownSkyBand? BandAt(int row)
	{
		foreach (ShownSkyBand band in Bands)
		{
			// Bands never overlap, so at most one covers the row and the first match is the only
			// one.
			if (band.Covers(row))
			{
				return band;
			}
		}

		return null;
	}

	/// <summary>The first row of the band a hairline would seam against, if it has one.</summary>
	public int? NextBandTop(int row)
	{
		foreach (ShownSkyBand band in Bands)
		{
			// This relies on top-down order: the first band starting below the row is the nearest
			// one.
			if (band.FirstRow > row)
			{
				return band.FirstRow;
			}
		}

		return null;
	}

	/// <summary>The whole-pixel offset that played at <paramref name="row"/>.</summary>
	public int OffsetAt(int row) => ShowsDrift && BandAt(row) is { } band ? band.Offset : 0;

	private static ImmutableArray<ShownSkyBand> RequireTopDown(ImmutableArray<ShownSkyBand> bands)
	{
		// Empty and single-band arrays pass. Bands may touch or leave gaps, but never overlap.
		for (int i = 1; i < bands.Length; i++)
		{
			// For example, after a band ending at 64, a next band starting at 64 passes and one
			// starting at 63 throws.
			if (bands[i].FirstRow < bands[i - 1].EndRow)
			{
				throw new ArgumentException("Each sky band begins at or below the end of the one before it.", nameof(bands));
			}
		}

		return bands;
	}
}
