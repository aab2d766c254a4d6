namespace SuperMetroid.AssetExtraction.Hud;

using SuperMetroid.Core;

/// <summary>Character-only facts for the vanilla gameplay-message framebuffer font.</summary>
public static partial class GameplayMessageGlyphs
{
    /// <summary>Returns whether a tile is in the letter page ($E0..$F9).</summary>
    public static bool IsLetterTile(int tile) => tile is >= 0xE0 and <= 0xF9;

    /// <summary>Returns whether an exact character maps to a vanilla gameplay-message glyph.</summary>
    public static bool IsSupportedGlyph(char character) => character is
        >= 'A' and <= 'Z' or
        '-' or '.' or ' ' or '?';
}
