using SuperMetroid.Core;
using SuperMetroid.Core.Assets;

namespace SuperMetroid.AssetExtraction.Artwork;

/// <summary>
/// Assembles the sprite colour set a level load settles on: the starting band, with the common sprite
/// group and the enemy-projectile group folded in.
/// </summary>
internal static partial class RoomLoadPalettes
{
    private const int GroupColours = 16;

    /// <summary>Palette group of the common sprite palette.</summary>
    private const int CommonGroup = 0;

    /// <summary>Palette group of the enemy-projectile palette.</summary>
    private const int EnemyProjectileGroup = 5;

    /// <summary>
    /// Settles every sprite colour: the starting band, then the common group and the starting
    /// enemy-projectile group written over their places in it.
    /// </summary>
    internal static RgbColor[] SpriteColours(GameplayBasePalette palettes)
    {
        Ensure.NotNull(palettes, nameof(palettes));

        // A copy, so overwriting groups never changes the starting band itself.
        RgbColor[] colors = [.. palettes.Starting.SpriteColours];

        // Group n starts at n * 16: the common group covers places 0..15 and the enemy-projectile
        // group 80..95, so the band must hold at least 96 colours or AsSpan throws.
        palettes.CommonSprites.CopyTo(colors.AsSpan(CommonGroup * GroupColours, GroupColours));
        palettes.Starting.EnemyProjectiles.CopyTo(colors.AsSpan(EnemyProjectileGroup * GroupColours, GroupColours));

        return colors;
    }
}
