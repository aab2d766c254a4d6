using System.Numerics;

namespace SuperMetroid.Core.Spatial;

/// <summary>
/// An amount pointed along a direction: as it is toward right or down, the way coordinates grow,
/// and negated toward left or up.
/// </summary>
public static partial class TowardDirection
{
    public static int Toward(this int amount, HorizontalDirection direction) => direction == HorizontalDirection.Left ? -amount : amount;

    public static int Toward(this int amount, VerticalDirection direction) => direction == VerticalDirection.Up ? -amount : amount;

    public static T Toward<T>(this T amount, HorizontalDirection direction) where T : IUnaryNegationOperators<T, T> => direction == HorizontalDirection.Left ? -amount : amount;

    public static T Toward<T>(this T amount, VerticalDirection direction) where T : IUnaryNegationOperators<T, T> => direction == VerticalDirection.Up ? -amount : amount;
}
