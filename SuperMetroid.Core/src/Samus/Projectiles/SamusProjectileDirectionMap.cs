/*
 * Holds one value of type T for each of ten shot directions, set one by one or all from a single
 * shared value. For picks a direction's value through a switch, and Values lists all ten in the
 * same order as the parameters.
 */
using System;
using System.Collections.Generic;

namespace SuperMetroid.Core.Samus.Projectiles;

internal sealed partial record SamusProjectileDirectionMap<T>(
    T UpFacingRight,
    T UpRight,
    T Right,
    T DownRight,
    T DownFacingRight,
    T DownFacingLeft,
    T DownLeft,
    T Left,
    T UpLeft,
    T UpFacingLeft)
{
    /// <summary>
    /// Fills all ten slots with one value, so a reference-type argument ends up as the same
    /// instance in every slot.
    /// </summary>
    internal SamusProjectileDirectionMap(T every) :
        this(every, every, every, every, every, every, every, every, every, every)
    {
    }

    internal T For(SamusProjectileDirection direction)
    {
        // A direction outside these ten members, such as a cast integer, throws rather than
        // returning a default.
        return direction switch
        {
            SamusProjectileDirection.UpFacingRight => UpFacingRight,
            SamusProjectileDirection.UpRight => UpRight,
            SamusProjectileDirection.Right => Right,
            SamusProjectileDirection.DownRight => DownRight,
            SamusProjectileDirection.DownFacingRight => DownFacingRight,
            SamusProjectileDirection.DownFacingLeft => DownFacingLeft,
            SamusProjectileDirection.DownLeft => DownLeft,
            SamusProjectileDirection.Left => Left,
            SamusProjectileDirection.UpLeft => UpLeft,
            SamusProjectileDirection.UpFacingLeft => UpFacingLeft,
            _ => throw new ArgumentOutOfRangeException(
                nameof(direction),
                direction,
                "Undefined shot direction."),
        };
    }

    internal IEnumerable<T> Values
    {
        get
        {
            // Each read of Values builds a new collection.
            return
            [
                UpFacingRight,
                UpRight,
                Right,
                DownRight,
                DownFacingRight,
                DownFacingLeft,
                DownLeft,
                Left,
                UpLeft,
                UpFacingLeft,
            ];
        }
    }
}
