using System.Collections.Frozen;

namespace SuperMetroid.AssetExtraction.Hud;

/// <summary>
/// The message font's tiles other than the letters: the space and the punctuation a message's text
/// may hold. Letters A to Z are the tiles $E0 to $F9 (<see cref="GameplayMessageGlyphs"/>).
/// </summary>
internal static partial class GameplayMessageTitleDefinitions
{
    /// <summary>The first letter's tile: 'A' is $E0, 'Z' is $F9.</summary>
    internal const int FirstLetterTile = 0xE0;

    internal static FrozenDictionary<char, int> PunctuationTiles { get; } = new Dictionary<char, int>
    {
        [' '] = 0x4E,
        ['-'] = 0xCF,
        ['.'] = 0xFA,
        ['?'] = 0xFE,
    }.ToFrozenDictionary();

    /// <summary>The glyph tile of a character the font holds, or null.</summary>
    internal static int? TileOf(char character) =>
        character is >= 'A' and <= 'Z' ? FirstLetterTile + (character - 'A')
        : PunctuationTiles.TryGetValue(character, out var tile) ? tile : null;

    /// <summary>The character a text tile stands for, or null for any other tile.</summary>
    internal static char? CharacterOf(int tile)
    {
        if (GameplayMessageGlyphs.IsLetterTile(tile)) return (char)('A' + (tile - FirstLetterTile));
        foreach (var (character, glyph) in PunctuationTiles)
            if (glyph == tile) return character;
        return null;
    }
}
