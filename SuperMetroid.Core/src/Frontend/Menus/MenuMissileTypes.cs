/*
 * Names the menu missile's fin frames and its single roll segment.
 */
namespace SuperMetroid.Core.Frontend.Menus;

public enum MenuMissileFrame
{
    FinUp,
    FinsUpAndDown,
    FinDown,
    FinsFlat,
}

enum MenuMissileSegment
{
    Roll,
}
