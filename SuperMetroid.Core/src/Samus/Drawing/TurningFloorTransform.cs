using SuperMetroid.Core.Spatial;

using System;

namespace SuperMetroid.Core.Samus.Drawing;

/// <summary>
///     The turn Samus's body is drawn at: a rotation by <see cref="Angle"/> about
///     <see cref="Center"/>.
/// </summary>
public readonly partial record struct TurningFloorTransform(double Angle, Position16<RoomPixels> Center) : IStateGraphNode
{
    /// <summary>No turn at all about <paramref name="center"/>.</summary>
    public static TurningFloorTransform Level(Position16<RoomPixels> center) => new(0, center);

    /// <summary>
    ///     Where the turn moves a point of the body: it turns about <see cref="Center"/>, and
    ///     nowhere else is touched.
    /// </summary>
    public Position16<RoomPixels> Transform(Position16<RoomPixels> world)
    {
        var offset = world - Center;
        // Math.Cos and Math.Sin take Angle in radians.
        var cos = Math.Cos(Angle);
        var sin = Math.Sin(Angle);

        // Each axis is rounded separately to the nearest pixel, with halves going to the even
        // value. For example, Angle π/2 turns offset (2, 0) into (0, 2).
        var turned = new Offset16<RoomPixels>(
            (int)Math.Round(offset.X * cos - offset.Y * sin),
            (int)Math.Round(offset.X * sin + offset.Y * cos));

        return Center + turned;
    }
}
