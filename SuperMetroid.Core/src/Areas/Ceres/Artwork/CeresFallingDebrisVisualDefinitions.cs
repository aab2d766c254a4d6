/*
 * Gives Ceres's falling debris its sprite graphics, shared in the escaping door colours, and maps
 * its light and dark looks to the enemy-projectile frames that show them.
 */
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Enemies.Projectiles;

namespace SuperMetroid.Core.Areas.Ceres.Artwork;

internal static partial class CeresFallingDebrisVisualDefinitions
{
    internal static SpriteGraphics Graphics { get; } = SpriteGraphics.SharedIn(CeresDoorShades.InEscapingColours);

    /// <summary>
    /// A look missing here has no entry, so the indexer throws KeyNotFoundException.
    /// </summary>
    internal static IReadOnlyDictionary<CeresFallingDebrisLook, EnemyProjectileFrameId> ShownProjectileFrames { get; } = new Dictionary<CeresFallingDebrisLook, EnemyProjectileFrameId>
    {
        [CeresFallingDebrisLook.Light] = EnemyProjectileFrameId.CeresFallingDebrisLight,
        [CeresFallingDebrisLook.Dark]  = EnemyProjectileFrameId.CeresFallingDebrisDark,
    };
}
