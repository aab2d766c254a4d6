namespace SuperMetroid.Rendering.Direct3D11.Presentation;

/// <summary>
/// The ratio a backend's draw area holds: the gameplay screen widened to a 4:3 TV picture.
/// </summary>
internal static class DisplayAspect
{
    /// <summary>
    /// Width over height: a 480-pixel-wide area is 360 high.
    /// </summary>
    internal const int Numerator = 4;
    internal const int Denominator = 3;
}
