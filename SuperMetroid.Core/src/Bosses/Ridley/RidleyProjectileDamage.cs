using SuperMetroid.Core.Progression;

namespace SuperMetroid.Core.Bosses.Ridley;

/// <summary>
/// The damage of Ridley's projectiles in a given area, read from
/// <see cref="RidleyProjectileDamageDefinitions"/>.
/// </summary>
internal static partial class RidleyProjectileDamage
{
    /// <summary>
    /// Damage depends only on the area, not on encounter state.
    /// </summary>
    internal static int ForArea(AreaId area) =>
        RidleyProjectileDamageDefinitions.DamageByArea[area];
}
