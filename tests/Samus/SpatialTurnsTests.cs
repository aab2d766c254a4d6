/*
 * Checks sixteen-bit coordinate wrap arithmetic and the reversal of the two rotation directions.
 */
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Tests.Samus;

public class SpatialTurnsTests
{
    [Fact]
    public void CoordinatesWrapAtSixteenBits()
    {
        // 0 minus 65535 wraps to 1, so 65535 comes just before 0, and 65535 to 1 is two steps
        // apart.
        Assert.Equal(1, CoordinateAxis.Difference(0, 65_535));
        Assert.True(CoordinateAxis.Precedes(65_535, 0));
        Assert.Equal(2, CoordinateAxis.Distance(65_535, 1));
    }

    [Fact]
    public void OnlyTheTwoNamedRotationsReverse()
    {
        Assert.Equal(RotationDirection.Clockwise, RotationDirection.Counterclockwise.Reversed());
        Assert.Equal(RotationDirection.Counterclockwise, RotationDirection.Clockwise.Reversed());
        // A value cast outside the two named members has no reverse, so it throws.
        Assert.Throws<ArgumentOutOfRangeException>(() => ((RotationDirection)2).Reversed());
    }
}
