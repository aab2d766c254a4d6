namespace SuperMetroid.AssetExtraction.Frontend.Intro;

using System.Collections.Frozen;
using System.IO;
using SuperMetroid.AssetExtraction.Artwork;
using Core.Spatial;

/// <summary>Maps opening-narration characters onto their font tiles.</summary>
public static partial class IntroNarrationGlyphTiles
{
    /// <summary>Characters, in reference order, that have a font tile.</summary>
    private const string Characters = " ABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789.,'!";

    /// <summary>Decodes each supported character to its single shared graphic.</summary>
    private static readonly FrozenDictionary<BackgroundTile, char> GlyphsByTile = Characters.ToFrozenDictionary(
        CompileGlyph,
        static character => character
    );

    /// <summary>Describes one character as the non-flipped palette-zero background tile it occupies.</summary>
    public static BackgroundTile CompileGlyph(char character) => character switch
    {
        >= 'A' and <= 'Z' => Glyph(IntroNarrationGlyphTileDefinitions.UppercaseATile + character - 'A'),
        >= '0' and <= '9' => Glyph(IntroNarrationGlyphTileDefinitions.DigitZeroTile + character - '0'),
        ' ' => new BackgroundTile(IntroNarrationGlyphTileDefinitions.BlankTile, 0, false, PictureFlip.None),
        '.' => Glyph(IntroNarrationGlyphTileDefinitions.PeriodTile),
        ',' => Glyph(IntroNarrationGlyphTileDefinitions.CommaTile),
        '\'' => Glyph(IntroNarrationGlyphTileDefinitions.ApostropheTile),
        '!' => Glyph(IntroNarrationGlyphTileDefinitions.ExclamationTile),
        _ => throw new ArgumentOutOfRangeException(nameof(character), character,
            "Opening narration supports space, A-Z, 0-9, period, comma, apostrophe and exclamation mark.")
    };

    /// <summary>Recovers the character a font tile displays.</summary>
    /// <exception cref="InvalidDataException">The tile is not a glyph of the opening font.</exception>
    public static char DecodeGlyph(BackgroundTile cell) => GlyphsByTile.TryGetValue(cell, out var character)
        ? character
        : throw new InvalidDataException($"{cell} is not an opening-narration glyph tile.");

    /// <summary>Describes font tile <paramref name="tile"/>.</summary>
    private static BackgroundTile Glyph(int tile) => new(tile, 0, true, PictureFlip.None);
}
