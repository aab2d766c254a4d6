using System.CodeDom.Compiler;

namespace SuperMetroid.Core.Spatial;

/// <summary>
/// A velocity in one coordinate space: pixels per tick in the engine's signed 8.8. The
/// fraction is the space's own — unlike a displacement, a velocity carries one — so reversing a walker
/// reverses it exactly.
/// </summary>
public readonly partial record struct PixelVelocity<TSpace>(SignedEightEight X, SignedEightEight Y) : IStateGraphNode
    where TSpace : ISpatialSpace
{
    /// <summary>Zero velocity — nobody walking.</summary>
    public static PixelVelocity<TSpace> Zero => default;

    /// <summary>This velocity with its X axis replaced.</summary>
    public PixelVelocity<TSpace> WithX(SignedEightEight x) => this with { X = x };

    /// <summary>This velocity with its Y axis replaced.</summary>
    public PixelVelocity<TSpace> WithY(SignedEightEight y) => this with { Y = y };

    /// <summary>Along X negated, fraction and all — the engine's velocity `Negated`.</summary>
    public PixelVelocity<TSpace> ReversedX() => WithX(X.Negated());

    /// <summary>Along Y negated, fraction and all — the engine's velocity `Negated`, again.</summary>
    public PixelVelocity<TSpace> ReversedY() => WithY(Y.Negated());

    /// <summary>Adds velocities on each axis, the wholes wrapping their sixteen bits.</summary>
    public static PixelVelocity<TSpace> operator +(PixelVelocity<TSpace> left, PixelVelocity<TSpace> right)
        => new(left.X + right.X, left.Y + right.Y);

    /// <summary>Scales a velocity by a whole count on each axis.</summary>
    public static PixelVelocity<TSpace> operator *(PixelVelocity<TSpace> vector, int factor) => new(vector.X * factor, vector.Y * factor);

    /// <summary>The whole pixels of this velocity along both axes — the displacement a one-tick walk carries.</summary>
    public Offset16<TSpace> Whole => new(X.WholePixels, Y.WholePixels);

    /// <summary>This velocity as a 16.16 displacement — the measure a position advances along.</summary>
    public FixedVector<TSpace> ToDisplacement() => new(X.ToSixteenSixteenDelta(), Y.ToSixteenSixteenDelta());
}
