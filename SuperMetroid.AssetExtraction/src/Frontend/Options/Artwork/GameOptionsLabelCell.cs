using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Frontend.Options.Artwork;

/// <summary>One label cell of a game-options page: (page cell, glyph cell).</summary>
/// <remarks>
///     The label matrix is one 64x32 tile-map page; glyph tile <c>N</c> is at
///     column <c>N mod 16</c>, row <c>N div 16</c>, and the leading cells of
///     each page form one collated string (RomMap §5 bank $00 <c>$E84E</c>,
///     <c>_00_E84E_GameOptions_Strings.asm</c>).
/// </remarks>
/// <param name="PageCell">Index within the label's page.</param>
/// <param name="GlyphCell">Index within the label's string.</param>
internal readonly partial record struct GameOptionsLabelCell(
    int PageCell,
    int GlyphCell) : IStateGraphNode;
