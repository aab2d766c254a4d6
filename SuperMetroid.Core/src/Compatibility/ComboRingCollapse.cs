namespace SuperMetroid.Core.Compatibility;

/// <summary>The ring follows the aim along the table's forward axis, wrapping onto the run when it closes but stopping as the ray closes in on the cannon.</summary>
public static partial class ComboRingCollapse
{
	/// <summary>The span the coordinate wraps over, up to just short of the largest radius.</summary>
	internal const int RadiusSpan = 256;

	/// <summary>The largest radius the table draws before the ring folds back onto the run.</summary>
	public const int LargestRadius = 255;

	/// <summary>The radius one step of the collapse gives a charging ring.</summary>
	public static int Grown(int radius, int step)
	{
		int grown = Ensure.BetweenInclusive(0, LargestRadius, radius, nameof(radius)) + step;
		// Past 255 the radius wraps by 256: radius 250 with step 10 gives 260, stored as 4. A
		// result below zero throws instead of wrapping.
		return grown <= LargestRadius ? Ensure.AtLeastZero(grown, nameof(grown)) : grown - RadiusSpan;
	}
}
