namespace SuperMetroid.AssetExtraction.Hud;

using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.Core;
using SuperMetroid.Core.Hud;
using SuperMetroid.Core.Input;
using SuperMetroid.Core.Rooms;

/// <summary>Button glyph tiles and their tilemap byte offsets for gameplay messages with a configurable button.</summary>
public static partial class GameplayMessageButtonGlyphs
{
    /// <summary>Returns the installed glyph tile for the button as it is shown.</summary>
    public static BackgroundTile ResolveGlyph(ControllerButton binding)
        => GameplayMessageTilemapDefinitions.Glyphs[GameplayMessageButtons.Shown(binding)];

    /// <summary>Returns the byte offset of the configurable button glyph in a panel tilemap, or 0 when the
    /// message has none listed.</summary>
    public static int SpecialGlyphByteOffset(GameplayMessageId messageId)
    {
        // Undefined values and GunshipSaveConfirmation throw. Any other defined id is accepted
        // even without a listed offset.
        if (!Enum.IsDefined(messageId) || messageId == GameplayMessageId.GunshipSaveConfirmation)
            throw new ArgumentOutOfRangeException(nameof(messageId));
        // Ids missing from the table return 0 rather than throwing.
        return GameplayMessageTilemapDefinitions.GlyphByteOffsets.TryGetValue(messageId, out var offset) ? offset : 0;
    }
}
