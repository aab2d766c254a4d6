/*
 * Builds a static table that pairs each of ten shot directions with its own enum member name,
 * exposed through the Installed property.
 */
using System.Collections.Generic;

namespace SuperMetroid.Core.Samus.Projectiles;

internal static partial class SamusProjectileDirectionKeys
{
    /// <summary>
    /// Keys follow the parameter order of SamusProjectileDirectionMap. nameof gives the member name
    /// as a compile-time string, so renaming a member renames its key. A repeated key in this
    /// indexer initializer replaces the earlier entry rather than throwing.
    /// </summary>
    internal static InstalledKeys<SamusProjectileDirection> Installed { get; } =
        new(new Dictionary<SamusProjectileDirection, string>
        {
            [SamusProjectileDirection.UpFacingRight] = nameof(SamusProjectileDirection.UpFacingRight),
            [SamusProjectileDirection.UpRight] = nameof(SamusProjectileDirection.UpRight),
            [SamusProjectileDirection.Right] = nameof(SamusProjectileDirection.Right),
            [SamusProjectileDirection.DownRight] = nameof(SamusProjectileDirection.DownRight),
            [SamusProjectileDirection.DownFacingRight] = nameof(SamusProjectileDirection.DownFacingRight),
            [SamusProjectileDirection.DownFacingLeft] = nameof(SamusProjectileDirection.DownFacingLeft),
            [SamusProjectileDirection.DownLeft] = nameof(SamusProjectileDirection.DownLeft),
            [SamusProjectileDirection.Left] = nameof(SamusProjectileDirection.Left),
            [SamusProjectileDirection.UpLeft] = nameof(SamusProjectileDirection.UpLeft),
            [SamusProjectileDirection.UpFacingLeft] = nameof(SamusProjectileDirection.UpFacingLeft),
        });
}
