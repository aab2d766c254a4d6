using System.Collections.Immutable;

using SuperMetroid.Core.Fx;

namespace SuperMetroid.Core.Rendering;

/// <summary>The scroll bands a sky asks for, from below its horizon band to the bottom of the display: one band for each sky band or unscrolled gap it passes.</summary>
public static partial class SkyBandScrolls
{
	/// <summary>The bands a sky asks for when its source is shifted by <paramref name="shift"/>.</summary>
	public static ScrollBands Of(ScrollingSkyLayer sky, int shift)
	{
		Ensure.NotNull(sky);

		var bands = ImmutableArray.CreateBuilder<ScrollBand>();
		// Rows above display row 32 get no band from this method.
		var displayRow = 32;

		while (displayRow < 224)
		{
			int sourceRow = sky.CameraRow + displayRow;

			bands.Add(new ScrollBand(displayRow,
									 sky.OffsetAt(sourceRow) + shift));

			// The band (or unscrolled gap) says how tall it is.
			var bandEnd = sky.BandAt(sourceRow)?.EndRow
						  ?? sky.NextBandTop(sourceRow);

			if (bandEnd is null) break; // the last band reaches the bottom

			// This skips the rest of the current band. With camera row 8 and display row 32, the
			// source row is 40, and a band ending at 56 puts the next band at display row 48.
			displayRow += bandEnd.Value - sourceRow;
		}

		return new ScrollBands(shift, bands.ToImmutable());
	}
}
