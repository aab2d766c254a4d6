using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Compatibility;

/// <summary>
/// Where a shot and a projectile get judged to meet. Both positions are 16-bit and all 16 of their
/// bits are read, so both are judged per 32 by 32 pixel square of the level.
/// </summary>
internal static partial class ShotAndProjectileSquares
{
    private const int SquarePixels = 32;

    /// <summary>Whether the two positions give the same horizontal square and the same vertical square.</summary>
    internal static bool Meet(Position16<RoomPixels> shot, Position16<RoomPixels> projectile)
    {
        // Both axes must share a square; pixels 31 and 32 fall in squares 0 and 1, so they do not
        // meet.
        return Square(shot.X) == Square(projectile.X) && Square(shot.Y) == Square(projectile.Y);
    }

    /// <summary>The 32 pixel square of the level a 16-bit coordinate is judged in.</summary>
    internal static int Square(int pixel)
    {
        // Values outside 0 to 65535 are refused; 65535 lands in square 2047.
        return Ensure.BetweenInclusive(0, ushort.MaxValue, pixel, nameof(pixel)) / SquarePixels;
    }
}
