/*
 * Read-only accessors over the Yard direction tables, plus a lazily built flag table that marks
 * the four wall directions apart from the ceiling and floor ones.
 */
using System.Collections.Generic;
using SuperMetroid.Core.Enemies.Crawlers;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Yard;

internal static partial class YardDirections
{
    internal static YardDirectionDefinition ForDirection(YardDirection direction)
    {
        return YardDirectionDefinitions.Directions[direction];
    }

    /// <summary>
    /// The field keyword holds the table, so it is built on first access and reused after that.
    /// </summary>
    private static IdentityTable<YardDirection, bool> IsOnWallByDirection => field ??= new(
        new Dictionary<YardDirection, bool>
        {
            [YardDirection.OnLeftWallMovingUp] = true,
            [YardDirection.OnLeftWallMovingDown] = true,
            [YardDirection.OnRightWallMovingUp] = true,
            [YardDirection.OnRightWallMovingDown] = true,
            [YardDirection.OnCeilingMovingLeft] = false,
            [YardDirection.OnCeilingMovingRight] = false,
            [YardDirection.OnFloorMovingLeft] = false,
            [YardDirection.OnFloorMovingRight] = false,
        });

    internal static bool IsOnWall(YardDirection direction)
    {
        return IsOnWallByDirection[direction];
    }

    /// <summary>
    /// Use this with a definition's AirborneFacingDirection to get its airborne and hidden
    /// segments.
    /// </summary>
    internal static YardAirborneAnimationDefinition ForAirborneFacing(HorizontalDirection facing)
    {
        return YardDirectionDefinitions.AirborneFacings[facing];
    }
}
