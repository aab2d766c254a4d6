using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Compatibility;

/// <summary>
/// The left velocity that follows an explosion, taken from an offset.
/// </summary>
public static partial class FollowingExplosionLeftVelocity
{
    /// <summary>Reads both halves of the offset as velocities in 256ths of a pixel.</summary>
    public static PixelVelocity<RoomPixels> Of(Offset16<RoomPixels> offset) =>
        new(SignedEightEight.FromTwoHundredFiftySixthsOfPixel(offset.X),
            SignedEightEight.FromTwoHundredFiftySixthsOfPixel(offset.Y));
}
