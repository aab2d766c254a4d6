namespace SuperMetroid.Core.Bosses.Kraid;

/// <summary>Runtime access to Kraid's nail-contour ledge rows.</summary>
[StateGraph]
internal static partial class KraidNailContour
{
	public static int? LedgeLeftOffset(int relativeY)
	{
		// The first ledge with Top below relativeY wins, so ledges must stay ordered by Top,
		// largest first.
		foreach (var ledge in KraidNailContourDefinitions.Ledges)
			if (ledge.Top < relativeY)
				return ledge.Left;

		return null;
	}
}

/// <summary>Kraid's authored nail-contour ledge rows.</summary>
[StateGraph]
internal static partial class KraidNailContourDefinitions
{
	internal static IReadOnlyList<KraidNailLedge> Ledges { get; } =
	[
		new(16, -64),
		new(-40, -40),
		new(-96, -16),
		new(-128, 8)
	];
}
