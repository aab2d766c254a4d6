/*
 * Gives the bank:offset locations used to capture the Ceres escape: warning text, timer spritemaps
 * and character graphics. CeresEscapePageSources maps two tile sheets to the character data each
 * is read from. __StateRegister registers the class and its map type with the state-graph
 * registry.
 */
using SuperMetroid.AssetExtraction.Areas.Ceres.Artwork;
using SuperMetroid.AssetExtraction.Assets;
using SuperMetroid.AssetExtraction.Cartridge;

namespace SuperMetroid.AssetExtraction.CartridgeTables;

/// <summary>Source locations for Ceres escape captures.</summary>
internal static partial class EscapeSourceDefinitions
{
    internal const ushort FirstTimerDigitSpritemap = 0x9FE8;
    /// <summary>
    /// Digit n's spritemap is at FirstTimerDigitSpritemap + n * 12. Digit 3 gives 0x9FE8 + 0x24 =
    /// 0xA00C.
    /// </summary>
    internal const int TimerDigitSpritemapStride = 12;

    internal static void __StateRegister(global::SuperMetroid.Core.IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(EscapeSourceDefinitions))) { return; }
        __registry.Name(typeof(EscapeSourceDefinitions), new global::SuperMetroid.Core.StateGraphName("SuperMetroid.AssetExtraction.CartridgeTables.EscapeSourceDefinitions", global::System.Array.Empty<global::System.Type>()));
        __registry.Map<global::SuperMetroid.AssetExtraction.Assets.TileSheetDefinition, global::SuperMetroid.AssetExtraction.Cartridge.SnesAddress>();
    }

    internal static readonly SnesAddress CeresWarningText = new(0xA6, 0xC450);

    internal static readonly SnesAddress ZebesWarningText = new(0xA6, 0xC49C);

    /// <summary>
    /// The offset of zero makes this the base of bank 0x80 rather than a specific spritemap.
    /// </summary>
    internal static readonly SnesAddress TimerSpritemapBank = new(0x80, 0x0000);

    internal static readonly SnesAddress TimerLabelSpritemap = new(0x80, 0xA060);

    internal static readonly SnesAddress TextCharacters = new(0xB7, 0xDA00);

    internal static readonly SnesAddress CeresEscapeDoorCharacters = new(0xB0, 0xBA00);

    internal static readonly SnesAddress TimerCharacters = new(0xB0, 0xC000);

    /// <summary>
    /// WarningText reads from TextCharacters (0xB7:0xDA00) and Doors from CeresEscapeDoorCharacters
    /// (0xB0:0xBA00). Any other sheet has no entry here.
    /// </summary>
    internal static readonly IReadOnlyDictionary<TileSheetDefinition, SnesAddress> CeresEscapePageSources =
        new Dictionary<TileSheetDefinition, SnesAddress>
        {
            [CeresEscapeTileArtworkDefinitions.WarningText] = TextCharacters,
            [CeresEscapeTileArtworkDefinitions.Doors] = CeresEscapeDoorCharacters,
        };
}
