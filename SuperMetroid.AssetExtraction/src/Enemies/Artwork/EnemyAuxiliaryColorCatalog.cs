/*
 * Holds installed colour rows for each auxiliary enemy palette and resolves a colour from a
 * palette, a frame and a colour index. Range checks on the frame and colour are left to the chosen
 * rows.
 */
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.Core;
using SuperMetroid.Core.Assets;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace SuperMetroid.AssetExtraction.Enemies.Artwork;

public sealed partial class EnemyAuxiliaryColorCatalog : IStateGraphNode
{
    private readonly Dictionary<EnemyAuxiliaryPalette, InstalledColourRows> families;

    internal EnemyAuxiliaryColorCatalog(Dictionary<EnemyAuxiliaryPalette, InstalledColourRows> families)
        => this.families = families;

    public RgbColor Resolve(EnemyAuxiliaryPalette palette, int frame, int color)
        => Family(palette).Colour(frame, color);

    /// <summary>
    /// A palette with no entry in the dictionary throws ArgumentOutOfRangeException instead of
    /// returning null.
    /// </summary>
    internal InstalledColourRows Family(EnemyAuxiliaryPalette palette)
        => families.TryGetValue(palette, out InstalledColourRows? rows)
            ? rows
            : throw new ArgumentOutOfRangeException(nameof(palette));
}
