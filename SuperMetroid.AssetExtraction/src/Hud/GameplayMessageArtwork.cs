/*
 * Builds the background tilemap for a shown gameplay message from up to three presentation
 * sources, checked in the order notices, panels, then titles, so that the first source containing
 * the message id supplies the tiles. A notice can have the shown save choice applied as a
 * selection. A panel gets the configurable button glyph written into one tilemap cell, at a byte
 * offset that GameplayMessageButtonGlyphs supplies. Forms enumerates the shown-message shapes that
 * Tiles can be asked for, following MessageOrder.
 */
namespace SuperMetroid.AssetExtraction.Hud;

using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.Core;
using SuperMetroid.Core.Hud;
using SuperMetroid.Core.Input;
using SuperMetroid.Core.Rooms;

/// <summary>Gameplay-message presentation covering item titles, item panels with a configurable
/// button glyph, and notices.</summary>
/// <remarks>Notices take precedence over panels, and panels over titles.</remarks>
public sealed partial class GameplayMessageArtwork(
    GameplayMessageTitlePresentation titles,
    GameplayMessagePanelPresentation? panels = null,
    GameplayMessageNoticePresentation? notices = null) : IStateGraphNode
{
    /// <summary>
    /// Fixes the order in which Forms yields messages; a message absent from this list gets no
    /// form.
    /// </summary>
    private static readonly IReadOnlyList<GameplayMessageId> MessageOrder =
        Ensure.EveryMemberOnce([
            GameplayMessageId.EnergyTank,
            GameplayMessageId.MissileTank,
            GameplayMessageId.SuperMissileTank,
            GameplayMessageId.PowerBombTank,
            GameplayMessageId.GrappleBeam,
            GameplayMessageId.XrayScope,
            GameplayMessageId.VariaSuit,
            GameplayMessageId.SpringBall,
            GameplayMessageId.MorphBall,
            GameplayMessageId.ScrewAttack,
            GameplayMessageId.HiJumpBoots,
            GameplayMessageId.SpaceJump,
            GameplayMessageId.SpeedBooster,
            GameplayMessageId.ChargeBeam,
            GameplayMessageId.IceBeam,
            GameplayMessageId.WaveBeam,
            GameplayMessageId.SpazerBeam,
            GameplayMessageId.PlasmaBeam,
            GameplayMessageId.Bombs,
            GameplayMessageId.MapDataAccessCompleted,
            GameplayMessageId.EnergyRechargeCompleted,
            GameplayMessageId.MissileRechargeCompleted,
            GameplayMessageId.SaveConfirmation,
            GameplayMessageId.SaveCompleted,
            GameplayMessageId.ReserveTank,
            GameplayMessageId.GravitySuit,
            GameplayMessageId.GunshipSaveConfirmation,
        ]);

    public GameplayMessageTitlePresentation Titles { get; } = titles;

    public GameplayMessagePanelPresentation? Panels { get; } = panels;

    public GameplayMessageNoticePresentation? Notices { get; } = notices;

    public BackgroundTile[] Tiles(ShownMessage shown)
    {
        var id = shown.Message;
        // The property pattern binds a non-null source, so a missing notice or panel presentation
        // simply falls through to the next source.
        if (Notices is { } noticeSource && noticeSource.Contains(id))
        {
            var noticeTiles = noticeSource.Build(id);
            // Only notices use the save choice; with no choice, no selection is applied to the
            // built tiles.
            if (shown.Choice is { } choice)
                noticeSource.ApplySelection(id, noticeTiles.AsSpan(), choice);
            return noticeTiles;
        }

        if (Panels is { } panelSource && panelSource.Contains(id))
        {
            var panelTiles = panelSource.Build(id);
            // A panel must have a button, because one of its cells is always overwritten with that
            // button's glyph.
            if (shown.Button is not { } button)
                throw new InvalidDataException($"Gameplay-message panel {id} is shown with no button.");
            // Throws for GunshipSaveConfirmation or an undefined id, and returns 0 for a message
            // with no listed offset.
            var glyphOffset = GameplayMessageButtonGlyphs.SpecialGlyphByteOffset(id);
            // The offset counts bytes and each tile takes two, so it must be even and its second
            // byte must lie inside the tilemap; with 64 tiles (128 bytes), $007E maps to tile 63
            // while $0080 is rejected.
            if ((glyphOffset & 1) != 0 || glyphOffset + 1 >= panelTiles.Length * 2)
                throw new InvalidDataException($"Message {id} configurable-button offset ${glyphOffset:X4} is outside its tilemap.");
            panelTiles[glyphOffset / 2] = GameplayMessageButtonGlyphs.ResolveGlyph(button);
            return panelTiles;
        }

        if (Titles is { } titleSource && titleSource.Contains(id))
            return titleSource.Build(id);
        // Reached when no source lists the message, including when Panels and Notices are null.
        throw new InvalidOperationException($"Gameplay message {id} requires installed presentation assets.");
    }

    /// <summary>Enumerates every distinct gameplay-message shape in stable order.</summary>
    public static IEnumerable<ShownMessage> Forms()
    {
        foreach (var message in OrdinaryMessages)
        {
            // A panel-bound message gets one form per glyph-order button plus one with the button
            // enum's default value.
            if (GameplayMessageButtons.PanelBinding(message) is not null)
            {
                foreach (var button in GameplayMessageBoxDefinitions.Buttons.GlyphOrder)
                    yield return new ShownMessage(message, button, null);
                yield return new ShownMessage(message, default(ControllerButton), null);
            }
            else if (GameplayMessageNotices.IsSaveConfirmation(message))
            {
                // Save confirmations get one form per answer, No before Yes, and carry no button.
                yield return new ShownMessage(message, null, SaveChoice.No);
                yield return new ShownMessage(message, null, SaveChoice.Yes);
            }
            else
                yield return new ShownMessage(message, null, null);
        }
    }

    private static IEnumerable<GameplayMessageId> OrdinaryMessages => MessageOrder;
}
