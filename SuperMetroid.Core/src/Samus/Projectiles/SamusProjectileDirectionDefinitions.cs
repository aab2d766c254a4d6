/*
 * Describes each projectile direction as an optional horizontal and an optional vertical axis,
 * where null means no movement along that axis. Ten axis records are passed in order to a
 * direction map, and the Axes extension returns the record for a given direction. Straight down
 * and straight up each appear twice in that sequence, so two directions resolve to the same axes
 * at each end.
 */
using SuperMetroid.Core;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Samus.Projectiles;

internal sealed partial record SamusProjectileDirectionAxes(
    HorizontalDirection? Horizontal,
    VerticalDirection? Vertical
)
{
    /// <summary>
    /// Null, not a zero direction, is what marks a purely vertical shot.
    /// </summary>
    internal bool MovesHorizontally => Horizontal is not null;

    internal bool MovesVertically => Vertical is not null;

    /// <summary>
    /// True only when both axes are set, as in the four corner entries of the map.
    /// </summary>
    internal bool IsDiagonal => MovesHorizontally && MovesVertically;

    /// <summary>
    /// Needs no horizontal axis, so up-left and up-right shots are excluded even though their
    /// Vertical is Up.
    /// </summary>
    internal bool IsStraightUp =>
        !MovesHorizontally && Vertical == VerticalDirection.Up;
}

[StateGraph("SuperMetroid.Core.Samus.Projectiles.SamusProjectileDirectionDefinitions")]
[StateGraphCatalog]
internal static partial class SamusProjectileDirectionDefinitions
{
    /// <summary>
    /// The map constructor takes the records positionally, so their order must line up with the
    /// directions the map assigns them to. Reordering or dropping one would shift every later
    /// direction's axes.
    /// </summary>
    private static readonly SamusProjectileDirectionMap<
        SamusProjectileDirectionAxes
    > AxesByDirection = new(
        new SamusProjectileDirectionAxes(
            null,
            VerticalDirection.Up
        ),
        new SamusProjectileDirectionAxes(
            HorizontalDirection.Right,
            VerticalDirection.Up
        ),
        new SamusProjectileDirectionAxes(
            HorizontalDirection.Right,
            null
        ),
        new SamusProjectileDirectionAxes(
            HorizontalDirection.Right,
            VerticalDirection.Down
        ),
        new SamusProjectileDirectionAxes(
            null,
            VerticalDirection.Down
        ),
        new SamusProjectileDirectionAxes(
            null,
            VerticalDirection.Down
        ),
        new SamusProjectileDirectionAxes(
            HorizontalDirection.Left,
            VerticalDirection.Down
        ),
        new SamusProjectileDirectionAxes(
            HorizontalDirection.Left,
            null
        ),
        new SamusProjectileDirectionAxes(
            HorizontalDirection.Left,
            VerticalDirection.Up
        ),
        new SamusProjectileDirectionAxes(
            null,
            VerticalDirection.Up
        )
    );

    /// <summary>
    /// Extension form, so callers write direction.Axes() and then read flags such as IsDiagonal or
    /// IsStraightUp from the result.
    /// </summary>
    internal static SamusProjectileDirectionAxes Axes(
        this SamusProjectileDirection direction
    ) => AxesByDirection.For(direction);
}
