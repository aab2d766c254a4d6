/*
 * Registers the enemy tile artwork, the enemy overreads and the boss and intro overreads as three
 * extraction components, each built through Extracted from a method taking the address space and a
 * directory.
 */
using SuperMetroid.AssetExtraction.Bosses;
using SuperMetroid.AssetExtraction.Enemies;

namespace SuperMetroid.AssetExtraction.Installation;

public static partial class GameAssetInstaller
{
    /// <summary>The enemies' and bosses' tile artwork and their overreads.</summary>
    static partial void AddEnemyComponents(List<Component> components)
    {
        components.Add(Extracted("enemy-tiles", EnemyTileArtworkFiles.Extract));
        components.Add(Extracted("enemy-overreads", EnemyOverreadFiles.Extract));
        components.Add(Extracted("boss-intro-overreads", BossAndIntroOverreadFiles.Extract));
    }
}
