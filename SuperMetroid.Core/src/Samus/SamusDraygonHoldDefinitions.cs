/*
 * Escape press threshold and carry offsets, in pixels, for the hold.
 */
namespace SuperMetroid.Core.Samus;

public static partial class SamusDraygonHoldDefinitions
{
    public const int EscapePresses = 60;
    public const int HeldAhead = 8;
    public const int HeldBelow = 40;
}
