/*
 * Holds the dead Torizo's touch data: two push constants and seven fixed hitbox rectangles. The
 * rectangles are exposed as a read-only span over one static array, so callers read them without
 * copying.
 */
using SuperMetroid.Core;

namespace SuperMetroid.Core.Enemies.Corpses;

internal static partial class DeadTorizoTouchDefinitions
{
    internal const int LeastSidewaysPush = 4;
    internal const int DownwardPush = 4;

    internal static ReadOnlySpan<EnemyHitboxRectangle> TouchHitboxes => TouchRectangles;

    private static readonly EnemyHitboxRectangle[] TouchRectangles =
    [
        new(-31, 37, -11, 43),
        new(16, 37, 38, 43),
        new(-24, 18, -13, 36),
        new(11, 26, 25, 36),
        new(-10, -30, 16, 24),
        new(-7, -44, 34, -31),
        new(17, -31, 40, -7),
    ];
}
