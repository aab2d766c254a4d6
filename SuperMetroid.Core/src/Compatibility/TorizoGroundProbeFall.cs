using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Compatibility;

/// <summary>
/// How far a Torizo ground probe's position falls in a frame: one pixel more than its horizontal velocity's finest steps, capped at the fastest fall.
/// </summary>
public static partial class TorizoGroundProbeFall
{
    /// <summary>The fastest fall one frame can take, in pixels.</summary>
    public const int FastestPixels = 15;

    /// <param name="sidewaysVelocity">The probe's horizontal velocity.</param>
    /// <returns>The velocity's magnitude in finest steps plus one, at most <see cref="FastestPixels"/>.</returns>
    public static int Pixels(SignedEightEight sidewaysVelocity) =>
        Math.Min(sidewaysVelocity.MagnitudeInFinestSteps + 1, FastestPixels);
}
