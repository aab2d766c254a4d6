namespace SuperMetroid.Core.Spatial;

/// <summary>An absolute point in a space's own unit, held in sixteen bits per axis.</summary>
/// <remarks><para>It wraps like sixteen-bit registers: adding or subtracting an offset wraps onto the
/// sixteen-bit range, and subtracting two points wraps into <see cref="Offset16{TSpace}"/>.</para></remarks>
public readonly partial record struct Position16<TSpace> where TSpace : ISpatialSpace
{
    /// <summary>From integers the caller knows are within sixteen bits.</summary>
    /// <exception cref="OverflowException">An axis lies outside the sixteen-bit range.</exception>
    public Position16(int x, int y)
    {
        // The checked casts throw for negatives and for values above 65535, so callers with sums
        // that may pass either end go through Wrapped instead.
        X = checked((ushort) x);
        Y = checked((ushort) y);
    }

    public ushort X { get; init; }

    public ushort Y { get; init; }

    /// <summary>The origin, where both axes are zero.</summary>
    public static Position16<TSpace> Zero => default;

    public static Position16<TSpace> Of(int x, int y) => new(x, y);

    /// <summary>Wrapping <paramref name="x"/> and <paramref name="y"/> onto the sixteen-bit range, since
    /// the sum of a position and an offset may pass either end of it.</summary>
    public static Position16<TSpace> Wrapped(int x, int y) => new(CoordinateAxis.Wrap(x), CoordinateAxis.Wrap(y));

    /// <summary>
    /// Unlike the operators, WithX and WithY do not wrap: WithX(-1) throws OverflowException.
    /// </summary>
    public Position16<TSpace> WithX(int x) => this with { X = checked((ushort) x) };

    public Position16<TSpace> WithY(int y) => this with { Y = checked((ushort) y) };

    /// <summary>
    /// The sum is taken in int and then wrapped, so an X of 65535 plus an offset of 1 gives 0
    /// rather than throwing.
    /// </summary>
    public static Position16<TSpace> operator +(Position16<TSpace> position, Offset16<TSpace> offset)
        => Wrapped(position.X + offset.X, position.Y + offset.Y);

    public static Position16<TSpace> operator -(Position16<TSpace> position, Offset16<TSpace> offset)
        => Wrapped(position.X - offset.X, position.Y - offset.Y);

    /// <summary>
    /// Per the type's remarks, the difference of two points wraps into Offset16 rather than being
    /// checked.
    /// </summary>
    public static Offset16<TSpace> operator -(Position16<TSpace> position, Position16<TSpace> origin)
        => new(CoordinateAxis.Difference(position.X, origin.X), CoordinateAxis.Difference(position.Y, origin.Y));
}
