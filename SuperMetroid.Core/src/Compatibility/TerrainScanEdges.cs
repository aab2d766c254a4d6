using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Compatibility;

/// <summary>
/// The scans' edges: a bound past an end of the level space reads the opposite end, as the coordinate axis wraps.
/// </summary>
public static partial class TerrainScanEdges
{
    /// <param name="pixel">A column or line number at any integer offset.</param>
    /// <returns>The position wrapped onto the coordinate axis.</returns>
    public static int Edge(int pixel) => CoordinateAxis.Wrap(pixel);

    /// <param name="block">A block number, signed.</param>
    /// <returns>The block wrapped onto the coordinate axis.</returns>
    public static int Block(int block) => CoordinateAxis.Wrap(block);

    /// <summary>
    /// Where a face's approach edge sits from a body column's position: the wrapped difference between the face and the position.
    /// </summary>
    /// <param name="face">The face's pixel column.</param>
    /// <param name="position">The body column's position.</param>
    public static int Approach(int face, int position) => CoordinateAxis.Difference(face, position);
}
