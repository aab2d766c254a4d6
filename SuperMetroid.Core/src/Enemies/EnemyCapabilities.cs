/*
 * Flags for which per-frame hitboxes an enemy uses; they can be combined.
 */
namespace SuperMetroid.Core.Enemies;

[Flags]
public enum EnemyCapabilities
{
    None = 0,
    ProjectileFrameHitboxes = 1 << 0,
    SamusFrameHitboxes = 1 << 1
}
