using SuperMetroid.Core;
using SuperMetroid.Core.Frontend.Options;

namespace SuperMetroid.AssetExtraction.Frontend.Options.Artwork;

/// <summary>The cursored row position of one game-options page column.</summary>
/// <remarks>
///     The real game records the vertical cursor row of each page column
///     (<c>GameOptionsPageRows</c>, RomMap §5 bank $00 <c>$CEC1</c>,
///     <c>_00_CEC1_GameOptions_Rows.asm</c>). It is not part of the page
///     layout, so the artwork head is driven over a sequence of one-row
///     displays.
/// </remarks>
/// <param name="Name">
///     The recorded row's 1-based ordinal within its page column.
/// </param>
/// <param name="Row">The row.</param>
internal sealed partial record GameOptionsCursorRow(
    string Name,
    GameOptionsRow Row) : IStateGraphNode;
