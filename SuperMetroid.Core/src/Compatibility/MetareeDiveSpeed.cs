namespace SuperMetroid.Core.Compatibility;

/// <summary>
/// Samus's height above a dive-pulled Metaree is the distance she has sunk
/// into the wrapped space from that creature's own place, and one step
/// of speed is worth one unit per twenty-four pixels of that distance
/// above a floor of four.
/// </summary>
public static partial class MetareeDiveSpeed
{
    private const int PixelsPerSpeedStep = 24;

    private const int SlowestSpeed = 4;

    /// <summary>
    /// One speed step per whole 24 pixels, rounded down, on top of 4: a wrapped distance of 50
    /// gives 50 / 24 + 4 = 6, and anything under 24 gives 4.
    /// </summary>
    public static int Of(int metareeY, int samusY) =>
        global::SuperMetroid.Core.Spatial.CoordinateAxis.Wrap(samusY - metareeY) / PixelsPerSpeedStep
            + SlowestSpeed;
}
