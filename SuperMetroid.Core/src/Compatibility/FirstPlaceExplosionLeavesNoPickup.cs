/*
 * Every projectile place except 0 becomes a pickup, and a negative place is rejected.
 */
namespace SuperMetroid.Core.Compatibility;

public static partial class FirstPlaceExplosionLeavesNoPickup
{
    public static bool BecomesPickup(int projectilePlace)
    {
        return Ensure.BetweenInclusive(0, int.MaxValue, projectilePlace, nameof(projectilePlace))
            != 0;
    }
}
