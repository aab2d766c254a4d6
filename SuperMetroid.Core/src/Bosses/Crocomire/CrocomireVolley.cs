/*
 * Picks the next shot's gradient: authored gradients in order, then the last shot's gradient once,
 * then none.
 */
using SuperMetroid.Core.Compatibility;

namespace SuperMetroid.Core.Bosses.Crocomire;

public static partial class CrocomireVolley
{
	public static bool TryNextGradient(
		int shotsSpat,
		CrocomireLastShotGradient? last,
		out int gradient)
	{
		if (shotsSpat < CrocomireProjectileDefinitions.AuthoredGradients.Length)
		{
			gradient = CrocomireProjectileDefinitions.AuthoredGradients[shotsSpat];
			return true;
		}
		// With three authored gradients, shot index 3 reuses last's gradient, so last must be
		// non-null, and index 4 fails.
		if (shotsSpat == CrocomireProjectileDefinitions.AuthoredGradients.Length)
		{
			gradient = Ensure.NotNull(last, nameof(last)).Gradient;
			return true;
		}

		gradient = 0;
		return false;
	}
}
