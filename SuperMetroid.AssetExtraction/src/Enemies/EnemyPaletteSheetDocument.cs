using System.Text.Json;
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Cartridge;
using SuperMetroid.AssetExtraction.Enemies;
using SuperMetroid.Core;
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Enemies;
namespace SuperMetroid.AssetExtraction.Enemies;
/// <summary>Enemy palette sheet document.</summary>
public sealed partial record EnemyPaletteSheetDocument
{
    /// <summary>Schema version.</summary>
    public required int Version { get; init; }
    /// <summary>Sheet colors.</summary>
    public required PaletteRgb5[] Colors { get; init; }
}
