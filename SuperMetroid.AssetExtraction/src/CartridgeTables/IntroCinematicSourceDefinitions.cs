/*
 * Holds the intro cinematic source locations, which span banks 0x8B to 0x9A.
 */
namespace SuperMetroid.AssetExtraction.CartridgeTables;

internal static partial class IntroCinematicSourceDefinitions
{
    /// <summary>
    /// This bank byte matches the bank of Palette.
    /// </summary>
    internal const byte SpritemapBank = 0x8C;
    internal const int Palette = 0x8CE3E9;
    internal const int BackgroundCharacters = 0x95F90E;
    internal const int FontOne = 0x95D089;
    internal const int SamusHeadTilemap = 0x9788CC;
    internal const int BackgroundPageTilemaps = 0x96FF14;
    internal const int ObjectCharacters = 0x95E4C2;
    internal const int FirstNarrationTilemap = 0x978D12;
    internal const int IntroObjectCharacters = 0x9AD200;
    internal const int FinalTextLine = 0x8BA72B;
    /// <summary>
    /// A 16-bit routine word, stored without a bank.
    /// </summary>
    internal const ushort PortraitTilemapDrawFunction = 0x88FD;
}
