//
// File:
//   GameOverPresentationFormat.cs
//
// Description:
//   Defines the source generated game-over presentation documents and game-ready
//   JSON artwork format shared by the asset extractor and Super Metroid engine.
//

using System;
using System.Runtime.CompilerServices;
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Frontend.Map;
using SuperMetroid.Core;
using SuperMetroid.Core.Frontend.Menus;

namespace SuperMetroid.AssetExtraction.Frontend.GameOver.Artwork;

/// <summary>
/// Defines the game-over presentation document schema constants.
/// </summary>
public static partial class GameOverPresentationFormat
{
    /// <summary>
    /// Gets the version of the layout and presentation documents.
    /// </summary>
    public const int Version = 1;

    /// <summary>
    /// Gets the source generated layout document file name.
    /// </summary>
    public const string FileName = "game-over.json";

    /// <summary>
    /// Gets the engine ready presentation artwork file name.
    /// </summary>
    public const string ArtworkFileName = "game-over-artwork.json";

    /// <summary>
    /// Gets the number of colors in each imported baby egg palette.
    /// </summary>
    public const int BabyPaletteColorCount = 16;

    /// <summary>
    /// Order is fixed: the three baby frames, then the egg, then the missile frames in their own
    /// order. Every presentation file holds exactly these names.
    /// </summary>
    private static readonly string[] spriteNames =
    [
        "Baby.Closed",
        "Baby.Middle",
        "Baby.Open",
        "Egg",
        .. MenuMissileFrames.Names,
    ];

    /// <summary>
    /// The spread copies the names into a private array. Callers see it only as a read-only span,
    /// so they cannot reorder it.
    /// </summary>
    private static readonly string[] paletteNames =
    [
        .. GameOverBabyPaletteNames.InSchemaOrder,
    ];

    /// <summary>
    /// Gets the stable ordered sprite names present in every presentation file.
    /// </summary>
    public static ReadOnlySpan<string> SpriteNames => spriteNames;

    /// <summary>
    /// Gets the stable ordered baby egg palette names.
    /// </summary>
    public static ReadOnlySpan<string> BabyPaletteNames => paletteNames;
}
