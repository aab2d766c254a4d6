/*
 * Returns null for a zero shot count, otherwise the first shot in list order that the reach check
 * accepts, or null if none does.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace SuperMetroid.Core.Compatibility;

public static partial class RidleyTailMissileTarget
{
    public static TShot? Target<TShot>(int shotCount, IReadOnlyList<TShot> shotPlaces, Func<TShot, bool> isMissileInReach)
        where TShot : class
    {
        Ensure.NotNull(shotPlaces);
        Ensure.NotNull(isMissileInReach);
        return Ensure.AtLeastZero(shotCount) == 0 ? null : shotPlaces.FirstOrDefault(isMissileInReach);
    }
}
