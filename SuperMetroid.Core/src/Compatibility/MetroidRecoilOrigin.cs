namespace SuperMetroid.Core.Compatibility;

/// <summary>
/// The creature a landing Metroid's recoiling shot lodges against, when the
/// room holds more than one creature: the first in slot order. The caller
/// hands over the room's ordinary projectiles in slot order, and what comes
/// back is the one that earns the angle.
/// </summary>
public static partial class MetroidRecoilOrigin
{
    public static TProjectile Of<TProjectile>(
        IReadOnlyList<TProjectile> ordinaryProjectiles)
    {
        Ensure.NotNull(ordinaryProjectiles, nameof(ordinaryProjectiles));
        // An empty list throws here instead of yielding a default projectile.
        Ensure.BetweenInclusive(
            1,
            int.MaxValue,
            ordinaryProjectiles.Count,
            $"{nameof(ordinaryProjectiles)}.{nameof(ordinaryProjectiles.Count)}");

        // Only slot order decides, so the caller's ordering is the whole rule.
        return ordinaryProjectiles[0];
    }
}
