/*
 * Enemy projectile state for KiHunter acid, carrying the HorizontalDirection it was spat in, which
 * is set once at construction and never changes.
 */
using SuperMetroid.Core.Enemies.Projectiles;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.KiHunters;

[StateGraph(Name = "SuperMetroid.Core.Enemies.KiHunters.KiHunterAcidState", Enums = new[] { typeof(HorizontalDirection) })]
internal sealed partial class KiHunterAcidState(HorizontalDirection spat) : EnemyProjectileState
{
    internal HorizontalDirection Spat { get; } = spat;
}
