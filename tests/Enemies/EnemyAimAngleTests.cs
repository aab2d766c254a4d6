using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Tests.Enemies;

public class EnemyAimAngleTests
{
    /// <summary>One delta for each side of each quadrant: flat and steep, above and below, left and right.</summary>
    [Theory]
    [InlineData(10, 3)]
    [InlineData(10, -9)]
    [InlineData(9, -10)]
    [InlineData(-3, -10)]
    [InlineData(-10, -3)]
    [InlineData(-10, 3)]
    [InlineData(-3, 10)]
    [InlineData(3, 10)]
    public void AnAimAtATargetPointsTowardIt(int x, int y)
    {
        var aim = EnemyMath.CalculateAimAngle(Offset16<RoomPixels>.Of(x, y));
        var toward = EnemyMath.CircleOffset(aim, 64);

        Assert.True(toward.X * x > 0 && toward.Y * y > 0, $"aim {aim} at ({x}, {y}) points to {toward}");
    }
}
