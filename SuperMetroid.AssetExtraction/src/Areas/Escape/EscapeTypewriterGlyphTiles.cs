using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.Core.Escape;
using SuperMetroid.Core.Escape.Artwork;

namespace SuperMetroid.AssetExtraction.Areas.Escape;

/// <summary>
/// Map from an escape-message glyph to its tile in the tilemap.
///
/// One tile base is stored per program rather than per glyph: each glyph is the base tile
/// with its tile number moved on and its other bits left as they are.
/// </summary>
static partial class EscapeTypewriterGlyphTiles
{
    /// <summary>The tile of 'A'; every other glyph lies its character's distance from it.</summary>
    internal static BackgroundTile TileBaseOf(EscapeTypewriterMessageId program) => program switch
    {
        EscapeTypewriterMessageId.Ceres => EscapeTypewriterTileDefinitions.CeresTileBase,
        EscapeTypewriterMessageId.Zebes => EscapeTypewriterTileDefinitions.ZebesTileBase,

        _ => throw new ArgumentOutOfRangeException(nameof(program), program, "No escape typewriter types this program."),
    };

    /// <returns>null for a character the typewriter does not type</returns>
    internal static BackgroundTile? GlyphOf(int character, BackgroundTile tileBase)
    {
        // Untyped characters return here, before any tile number is worked out.
        if (!EscapeTypewriterGlyph.Types((char)character)) return null;
        // '!' is moved to the code one past 'Z', so it takes the tile right after 'Z''s.
        if (character == '!')
            character = EscapeTypewriterTileDefinitions.FirstLetter + 'Z' - 'A' + 1;

        var glyph = tileBase;
        // For Zebes, 'C' gives 0x210 + 2 = 0x212 and '!' gives 0x210 + 26 = 0x22A.
        glyph = glyph with { Tile = tileBase.Tile + character - EscapeTypewriterTileDefinitions.FirstLetter };
        return glyph;
    }
}
