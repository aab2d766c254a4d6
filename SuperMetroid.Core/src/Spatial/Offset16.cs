using System.Numerics;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;

namespace SuperMetroid.Core.Spatial;

/// <summary>
/// A wrapped signed displacement in one canonical 16-bit world plane. Coordinates reinterpret directly
/// as two's-complement display.
/// </summary>
public readonly partial record struct Offset16<TSpace>
    : IUnaryNegationOperators<Offset16<TSpace>, Offset16<TSpace>>, IStateGraphNode
    where TSpace : ISpatialSpace
{
    /// <summary>Builds a displacement, proving the narrowing of each axis.</summary>
    public Offset16(int x, int y)
    {
        // Narrowing is checked, so an axis outside -32768..32767 throws an OverflowException
        // instead of wrapping. Of(40000, 0) throws. Sums, differences and negations go through
        // Wrapped instead, so they never reach this check with an out-of-range value.
        X = checked((short)x);
        // Y is narrowed only after X succeeds, so a bad X throws before Y is looked at. The init
        // setters via WithX and WithY apply the same checked narrowing, one axis at a time.
        Y = checked((short)y);
    }

    /// <summary>X axis.</summary>
    public short X { get; init; }

    /// <summary>Y axis.</summary>
    public short Y { get; init; }

    /// <summary>Unit(s) zero on both axes.</summary>
    public static Offset16<TSpace> Zero => default;

    /// <summary>One unit towards lower Y.</summary>
    public static Offset16<TSpace> OneUp => new(0, -1);

    /// <summary>One unit towards higher Y.</summary>
    public static Offset16<TSpace> OneDown => new(0, +1);

    /// <summary>One unit towards higher X.</summary>
    public static Offset16<TSpace> OneRight => new(+1, 0);

    /// <summary>Builds a displacement, proving the narrowing at construction.</summary>
    public static Offset16<TSpace> Of(int x, int y) => new(x, y);

    /// <summary>Builds a displacement from a signed value that wraps into the 16-bit axis.</summary>
    public static Offset16<TSpace> Wrapped(int x, int y) => new(CoordinateAxis.AsSigned(x), CoordinateAxis.AsSigned(y));

    /// <summary>This displacement with its X axis replaced.</summary>
    public Offset16<TSpace> WithX(int x) => this with { X = checked((short)x) };

    /// <summary>This displacement with its Y axis replaced.</summary>
    public Offset16<TSpace> WithY(int y) => this with { Y = checked((short)y) };

    /// <summary>The displacement reversed along X, wrapping at the axis.</summary>
    public Offset16<TSpace> MirroredX() => Wrapped(-X, Y);

    /// <summary>Adds two displacements, wrapping on each axis.</summary>
    public static Offset16<TSpace> operator +(Offset16<TSpace> left, Offset16<TSpace> right) => Wrapped(left.X + right.X, left.Y + right.Y);

    /// <summary>Subtracts displacements, wrapping on each axis.</summary>
    public static Offset16<TSpace> operator -(Offset16<TSpace> left, Offset16<TSpace> right) => Wrapped(left.X - right.X, left.Y - right.Y);

    /// <summary>The reversed displacement, wrapping at the axis.</summary>
    public static Offset16<TSpace> operator -(Offset16<TSpace> offset) => Wrapped(-offset.X, -offset.Y);
}
