/*
 * Holds how a floor is drawn: a turn in radians, a scale in floor pixels per screen pixel, a
 * centre, a scroll, and what shows outside the floor. The constructor checks the two numbers, and
 * Turned builds one from typed angle and zoom values.
 */
using System.Diagnostics.CodeAnalysis;

namespace SuperMetroid.Core.Spatial;

public readonly partial record struct FloorView : IStateGraphNode
{
    public const double OwnSize = 1;

    public FloorView(double angle, double scale, Offset16<FloorPixels> centre, Offset16<FloorPixels> scroll, FloorOverflowMode outside = FloorOverflowMode.Transparent)
    {
        // NaN and both infinities fail IsFinite, so every stored angle is a finite number.
        Angle = double.IsFinite(angle)
            ? angle
            : throw new ArgumentOutOfRangeException(nameof(angle), angle, "A floor's angle is a finite number of radians.");

        // Zero passes, while NaN, infinities and negatives throw.
        Scale = double.IsFinite(scale) && scale >= 0
            ? scale
            : throw new ArgumentOutOfRangeException(nameof(scale), scale, "A floor's scale is a finite number of floor pixels per screen pixel, zero or more.");

        Center = centre;
        Scroll = scroll;
        Outside = outside;
    }

    [StateGraph] public double Angle { get; }

    [StateGraph] public double Scale { get; }

    [StateGraph] public Offset16<FloorPixels> Center { get; }
    /// <summary>
    /// A with-expression can replace Scroll without running the constructor; Outside can be
    /// replaced that way too, but only inside this assembly.
    /// </summary>
    [StateGraph] public Offset16<FloorPixels> Scroll { get; init; }
    [StateGraph] public FloorOverflowMode Outside { get; internal init; }

    /// <summary>
    /// FloorZoom.OwnSize gives a scale of 256 / 256 = 1, the same as OwnSize above.
    /// </summary>
    public static FloorView Turned(RotationAngle angle, FloorZoom zoom, Offset16<FloorPixels> centre, Offset16<FloorPixels> scroll, FloorOverflowMode outside = FloorOverflowMode.Transparent) =>
        new(angle.Radians, zoom.FloorPixelsPerScreenPixel, centre, scroll, outside);
}
