/*
 * Holds the fixed addresses, positions, palettes and text control words used to extract the
 * game-over screen. Text and sprite data live in separate banks, 0x81 and 0x82.
 */
using SuperMetroid.AssetExtraction.Frontend;

namespace SuperMetroid.AssetExtraction.CartridgeTables;

internal static partial class GameOverSourceDefinitions
{
    internal const int TextBank = 0x810000;
    internal const int SpriteBank = 0x820000;
    /// <summary>
    /// Each text row is 0x40 = 64 bytes.
    /// </summary>
    internal const int TextRowBytes = 0x40;
    internal const ushort BabyAnimationEnd = 0xFFFF;
    internal const ushort BabyX = 124;
    internal const ushort BabyY = 80;
    internal const int BabyPalette = 4;
    internal const int EggPalette = 5;
    internal const ushort EggSpritemap = 100;
    internal const int MissileX = 40;
    /// <summary>
    /// The Yes and No missile positions share MissileX and are 32 apart vertically.
    /// </summary>
    internal const int YesMissileY = 160;
    internal const int NoMissileY = 192;

    /// <summary>
    /// Only these two words are treated as controls: 0xFFFF ends the text and 0xFFFE starts a new
    /// line.
    /// </summary>
    internal static IReadOnlyDictionary<int, GameOverTextControl> TextControls { get; } =
        new Dictionary<int, GameOverTextControl>
        {
            [0xFFFF] = GameOverTextControl.End,
            [0xFFFE] = GameOverTextControl.NextLine,
        };
}
