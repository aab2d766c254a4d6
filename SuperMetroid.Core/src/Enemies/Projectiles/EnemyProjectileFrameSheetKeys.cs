/*
 * Maps projectile frame ids to sheet keys, PascalCased from their definition names, and maps raw
 * definition names back to ids.
 */
using System.Collections.Frozen;
using SuperMetroid.Core.Enemies.Artwork;

namespace SuperMetroid.Core.Enemies.Projectiles;

internal static partial class EnemyProjectileFrameSheetKeys
{
    private static readonly IdentityTable<EnemyProjectileFrameId, string> Keys = new(
        frame => EnemyFrameSheetKeys.PascalCase(EnemyProjectileFrameNameDefinitions.Names[frame]));

    /// <summary>
    /// Keyed by the unconverted definition name with ordinal, case-sensitive comparison; two frames
    /// sharing a name would throw while this table is built.
    /// </summary>
    private static readonly FrozenDictionary<string, EnemyProjectileFrameId> ByName =
        EnemyProjectileFrameNameDefinitions.Names.ToFrozenDictionary(
            entry => entry.Value,
            entry => entry.Key,
            StringComparer.Ordinal);

    internal static EnemyProjectileFrameId Named(string documentName)
    {
        // An unknown name throws rather than yielding a default frame.
        if (!ByName.TryGetValue(documentName, out var frame))
        {
            throw new InvalidDataException($"No enemy projectile frame is named {documentName}.");
        }

        return frame;
    }

    internal static string Of(EnemyProjectileFrameId frame) => Keys[frame];
}
