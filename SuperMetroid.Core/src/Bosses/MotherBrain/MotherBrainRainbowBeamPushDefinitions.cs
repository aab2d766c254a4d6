using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.MotherBrain;

/// <summary>
/// The bounds and speeds with which the rainbow beam pushes the player around the arena. These are
/// gameplay tunings, not artwork.
/// </summary>
internal static partial class MotherBrainRainbowBeamPushDefinitions
{
    /// <summary>The wall's x coordinate the push drives the player against.</summary>
    internal const int WallX = 235;

    /// <summary>The y coordinate of the wall's middle.</summary>
    internal const int MiddleOfWallY = 124;

    /// <summary>The arena's ceiling y coordinate.</summary>
    internal const int Ceiling = 48;

    /// <summary>The arena's floor y coordinate.</summary>
    internal const int Floor = 192;

    /// <summary>
    /// The push onto a body the beam struck: 16 pixels a frame.
    /// </summary>
    internal static readonly SignedEightEight PushSpeed = SignedEightEight.FromPixels(16);

    /// <summary>
    /// The speed once the push has brought the body level with the wall's middle, a quarter pixel a
    /// frame.
    /// </summary>
    internal static readonly SignedEightEight MiddleOfWallSpeed = SignedEightEight.FromPixelFraction(1, 4);

    /// <summary>
    /// The speed a fall starts from, a pixel a frame upward, before gravity takes over.
    /// </summary>
    internal static readonly SignedEightEight FallStartSpeed = SignedEightEight.FromPixels(-1);

    /// <summary>
    /// The falling push's slowing, a 128th of a pixel a frame.
    /// </summary>
    internal static readonly SignedEightEight FallingPushSlowing = SignedEightEight.FromPixelFraction(1, 128);

    /// <summary>
    /// The fall's gravity, 3/32 of a pixel a frame straight down.
    /// </summary>
    internal static readonly PixelVelocity<RoomPixels> FallGravity = new(
        SignedEightEight.Zero, SignedEightEight.FromPixelFraction(3, 32));
}
