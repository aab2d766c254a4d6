/*
 * Collects the cartridge addresses and per-page values that the options-menu extraction uses. Each
 * screen maps to one tilemap address and a label. The Primary screen has one entry with no
 * language, and each settings page has an English and a Japanese entry. The heading, cursor-row
 * and cursor-column tables are keyed by page alone. Every table is frozen once when the type
 * initialises, and the frozen indexer throws KeyNotFoundException on a missing key.
 */
using System.Collections.Frozen;
using SuperMetroid.Core.Frontend.Options;
using SuperMetroid.Core.Input;
using SuperMetroid.Core.Progression;

namespace SuperMetroid.AssetExtraction.CartridgeTables;

internal readonly partial record struct GameOptionsPageResource(int Address, string Description);

internal static partial class GameOptionsSourceDefinitions
{
    /// <summary>
    /// One screen tilemap spans 0x800 = 2048 bytes.
    /// </summary>
    internal const int TilemapByteCount = 0x800;
    internal const int MenuBank = 0x820000;
    internal const int HeadingRowOperand = 0x82F36A;
    /// <summary>
    /// Offset between consecutive cursor rows: from the Controller table at 0x82F31D, row index 2
    /// lies at 0x82F31D + 2 * 4 = 0x82F325.
    /// </summary>
    internal const int CursorRowStride = 4;

    /// <summary>
    /// Keys depend on how GameOptionsScreen values compare for equality. The indexer-style
    /// initializer lets a repeated key silently replace the earlier entry instead of throwing.
    /// </summary>
    internal static readonly FrozenDictionary<GameOptionsScreen, GameOptionsPageResource> Pages =
        new Dictionary<GameOptionsScreen, GameOptionsPageResource>
        {
            [GameOptionsScreen.Primary] = new(0x978DF4, "primary"),
            [GameOptionsScreen.Settings(GameOptionsPage.Controller, TextLanguage.English)] =
                new(0x978FCD, "English controller"),
            [GameOptionsScreen.Settings(GameOptionsPage.Controller, TextLanguage.Japanese)] =
                new(0x9791C4, "Japanese controller"),
            [GameOptionsScreen.Settings(GameOptionsPage.Special, TextLanguage.English)] =
                new(0x97938D, "English special-settings"),
            [GameOptionsScreen.Settings(GameOptionsPage.Special, TextLanguage.Japanese)] =
                new(0x97953A, "Japanese special-settings"),
        }.ToFrozenDictionary();

    /// <summary>
    /// Seven buttons, each with a 16-bit word 0x0C above the one before it. Unlike its neighbours
    /// this is a get-only property, but it is still built only once.
    /// </summary>
    internal static FrozenDictionary<ControllerButton, ushort> ControllerLabelSources { get; } = new Dictionary<ControllerButton, ushort>
    {
        [ControllerButton.X] = 0xF659,
        [ControllerButton.A] = 0xF665,
        [ControllerButton.B] = 0xF671,
        [ControllerButton.Select] = 0xF67D,
        [ControllerButton.Y] = 0xF689,
        [ControllerButton.L] = 0xF695,
        [ControllerButton.R] = 0xF6A1,
    }.ToFrozenDictionary();

    /// <summary>
    /// These spritemap numbers are consecutive, one per page.
    /// </summary>
    internal static readonly FrozenDictionary<GameOptionsPage, ushort> HeadingSpritemaps =
        new Dictionary<GameOptionsPage, ushort>
        {
            [GameOptionsPage.Primary] = 0x004B,
            [GameOptionsPage.Controller] = 0x004C,
            [GameOptionsPage.Special] = 0x004D,
        }.ToFrozenDictionary();

    /// <summary>
    /// These three operands are 8 bytes apart, and all of them, like HeadingRowOperand, lie in bank
    /// 0x82.
    /// </summary>
    internal static readonly FrozenDictionary<GameOptionsPage, int> HeadingColumnOperands =
        new Dictionary<GameOptionsPage, int>
        {
            [GameOptionsPage.Primary] = 0x82F34C,
            [GameOptionsPage.Controller] = 0x82F354,
            [GameOptionsPage.Special] = 0x82F35C,
        }.ToFrozenDictionary();

    /// <summary>
    /// Each value is where that page's table of rows starts; rows within a table are
    /// CursorRowStride bytes apart.
    /// </summary>
    internal static readonly FrozenDictionary<GameOptionsPage, int> CursorRowTables =
        new Dictionary<GameOptionsPage, int>
        {
            [GameOptionsPage.Primary] = 0x82F309,
            [GameOptionsPage.Controller] = 0x82F31D,
            [GameOptionsPage.Special] = 0x82F341,
        }.ToFrozenDictionary();

    /// <summary>
    /// Cursor column per page; the Controller page uses the widest offset, 40.
    /// </summary>
    internal static readonly FrozenDictionary<GameOptionsPage, int> CursorColumns =
        new Dictionary<GameOptionsPage, int>
        {
            [GameOptionsPage.Primary] = 24,
            [GameOptionsPage.Controller] = 40,
            [GameOptionsPage.Special] = 16,
        }.ToFrozenDictionary();
}
