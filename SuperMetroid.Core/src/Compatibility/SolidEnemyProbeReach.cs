using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Compatibility;

/// <summary>
/// The pixel an enemy's probe positions get judged at. Unless the probe lands dead on a pixel, it
/// is judged one pixel further in the direction it faces.
/// </summary>
public static partial class SolidEnemyProbeReach
{
    private const int NextPixelForward = 1;

    /// <summary>The pixel an enemy's probe is judged at while it faces right.</summary>
    /// <param name="centre">The enemy's centre pixel with its whole pixel speed held from it.</param>
    /// <param name="reach">The distance its two probes are set forward of that point.</param>
    public static int TestedPixelForward(FixedCoordinate centre, UnsignedSixteenSixteen reach)
    {
        FixedCoordinate forward = centre.MovedForward(reach);
        // The crossing is judged from the centre before moving, as the moved coordinate alone does
        // not show whether an edge was passed.
        bool crossedPixelEdge = centre.CrossesPixelEdgeMovingForward(reach);
        return Stepped(forward, crossedPixelEdge, NextPixelForward);
    }

    /// <summary>The pixel an enemy's probe is judged at while it faces left.</summary>
    /// <param name="centre">The enemy's centre pixel with its whole pixel speed held from it.</param>
    /// <param name="reach">The distance its two probes are set back of that point.</param>
    public static int TestedPixelBack(FixedCoordinate centre, UnsignedSixteenSixteen reach)
    {
        FixedCoordinate back = centre.MovedBack(reach);
        bool crossedPixelEdge = centre.CrossesPixelEdgeMovingBack(reach);
        return Stepped(back, crossedPixelEdge, -NextPixelForward);
    }

    /// <summary>One pixel past where the goal already lies, and the goal where it is dead on.</summary>
    private static int Stepped(FixedCoordinate reached, bool crossedPixelEdge, int step)
    {
        // A probe that crosses an edge onto pixel 0 stays there, whichever way the enemy faces.
        if (crossedPixelEdge && reached.Whole == 0)
        {
            return 0;
        }

        // Only a probe that lands exactly on a pixel without crossing an edge is judged where it
        // lands.
        if (!crossedPixelEdge && reached.FractionOfPixel == PixelFraction.None)
        {
            return reached.Whole;
        }

        // Otherwise it is judged one pixel on in the direction it faces, passed through
        // CoordinateAxis.Wrap.
        return CoordinateAxis.Wrap(reached.Whole + step);
    }
}
