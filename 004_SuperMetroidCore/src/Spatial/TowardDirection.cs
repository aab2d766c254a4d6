namespace SuperMetroid.Core.Spatial;

/// <summary>
/// An amount pointed along a direction: as it is toward right or down, the way coordinates grow,
/// and negated toward left or up.
/// </summary>
public static partial class TowardDirection
{
    public static int Toward(this int amount, HorizontalDirection direction) => direction == HorizontalDirection.Left ? -amount : amount;

    public static int Toward(this int amount, VerticalDirection direction) => direction == VerticalDirection.Up ? -amount : amount;

    public static SignedEightEight Toward(this SignedEightEight amount, HorizontalDirection direction) => direction == HorizontalDirection.Left ? -amount : amount;

    public static SignedEightEight Toward(this SignedEightEight amount, VerticalDirection direction) => direction == VerticalDirection.Up ? -amount : amount;

    public static SignedSixteenSixteen Toward(this SignedSixteenSixteen amount, HorizontalDirection direction) => direction == HorizontalDirection.Left ? -amount : amount;

    public static SignedSixteenSixteen Toward(this SignedSixteenSixteen amount, VerticalDirection direction) => direction == VerticalDirection.Up ? -amount : amount;
}
