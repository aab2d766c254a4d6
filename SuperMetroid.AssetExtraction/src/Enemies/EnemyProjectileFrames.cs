/*
 * Decides where a projectile frame's sprite parts come from. Compositions is built once by mapping
 * every name in EnemyProjectileSpritemapDefinitions.FrameNames through Identity, and names that
 * resolve to the same id collapse into one set entry. Parts reads frames in that set with
 * artwork.Get and every other frame with artwork.GetProgramFrame. __StateRegister registers the
 * set type and exposes Identity as a named method delegate.
 */
namespace SuperMetroid.AssetExtraction.Enemies;

using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.Core;
using SuperMetroid.Core.Enemies.Projectiles;
using System.Linq;

/// <summary>Resolves compositions missing from the recovered <c>BgData</c> spritemap partition.</summary>
static partial class EnemyProjectileFrames
{
    /// <summary>Names whose parts are absent from the decompressed program partition.</summary>
    internal static HashSet<EnemyProjectileFrameId> Compositions { get; } =
        EnemyProjectileSpritemapDefinitions.FrameNames.Select(Identity).ToHashSet();

    /// <summary>Reads the artwork sheet's stable projectile identity.</summary>
    internal static EnemyProjectileFrameId Identity(string name) =>
        EnemyProjectileFrameSheetKeys.Named(name);

    /// <summary>Returns verbatim source-declaration spritemap descriptors.</summary>
    internal static ReadOnlyMemory<SpritePart> Parts(EnemyProjectileSpritemapCatalog artwork, EnemyProjectileFrameId frame) =>
        Compositions.Contains(frame) ? artwork.Get(frame) : artwork.GetProgramFrame(frame);

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(EnemyProjectileFrames)))
        {
            return;
        }
        __registry.Name(typeof(EnemyProjectileFrames), new StateGraphName("SuperMetroid.AssetExtraction.Enemies.EnemyProjectileFrames"));
        __registry.Enum<EnemyProjectileFrameId>(new StateGraphName("SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileFrameId"), false);
        __registry.HashSet<EnemyProjectileFrameId>();
        // Registers Identity under a fixed signature string so the state graph can resolve a
        // Func<string, EnemyProjectileFrameId> by name.
        __registry.Method<Func<string, EnemyProjectileFrameId>>("SuperMetroid.AssetExtraction.Enemies.EnemyProjectileFrames::Identity(string)", __target =>
        {
            // Identity is static, so the factory returns it only when asked with a null target;
            // any non-null target yields null.
            if (__target != null)
            {
                return null;
            }
            return Identity;
        });
    }
}
