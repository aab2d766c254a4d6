/*
 * Builds static lookup tables that map a block's reaction, wrapped by BlockReaction.Of, to the
 * shape of tilemap region an x-ray reveal copies, plus a fixed reveal grid size. Each table covers
 * one reaction family (special air, spike, special block, shootable, grapple, bombable), so a
 * lookup belongs in the table matching the block's family. Reactions absent from every table have
 * no reveal shape. Block footprints follow one pattern: 1x1 gives CopyOne, 2x1 gives CopyWide, 1x2
 * gives CopyTall and 2x2 gives CopySquare.
 */
using System.Collections.Generic;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Samus.Abilities;

/// <summary>
/// Provenance: RE item 05, "BG2 Tilemap Copy Views", and
/// RE item 06, "BG2 Source Origin Deltas". The classifier table is the code-verified
/// event source set; it intentionally does not include RTA block-reveal spike blocks,
/// kill-plasma blocks, or the full message-bank scan triggers.
/// </summary>
public readonly partial record struct XrayRevealDefinition(
    XrayRevealShape Shape,
    XrayRevealVisualBlocks? Blocks = null);

internal static partial class XrayRevealDefinitions
{
    /// <summary>
    /// Reveal grid extent in room-block units, built as Extent16 of 17 and 16; it is created once
    /// and shared by every reader of this property.
    /// </summary>
    internal static Extent16<RoomBlocks> GridSize { get; } = new(17, 16);

    /// <summary>
    /// Only the scroll-trigger special-air reaction is listed, as a single-block copy. The entries
    /// use indexer initializers, so a repeated key in any of these tables would overwrite the
    /// earlier value instead of throwing.
    /// </summary>
    internal static readonly IReadOnlyDictionary<BlockReaction, XrayRevealShape>
        SpecialAirReveals = new Dictionary<BlockReaction, XrayRevealShape>
        {
            [BlockReaction.Of(SpecialAirReaction.ScrollTrigger)] =
                XrayRevealShape.CopyOne,
        };

    /// <summary>
    /// Only the x-ray-revealed spike reaction is listed; other spike reactions get no reveal shape
    /// from this table.
    /// </summary>
    internal static readonly IReadOnlyDictionary<BlockReaction, XrayRevealShape>
        SpikeBlockReveals = new Dictionary<BlockReaction, XrayRevealShape>
        {
            [BlockReaction.Of(SpikeReaction.XrayRevealed)] = XrayRevealShape.CopyOne,
        };

    /// <summary>
    /// Crumble blocks take their shape from their footprint, in both respawning and permanent
    /// forms. Ordinary respawning and permanent speed blocks copy one block, while the slow and
    /// Brinstar speed-block variants all map to CopyBrinstar instead.
    /// </summary>
    internal static readonly IReadOnlyDictionary<BlockReaction, XrayRevealShape>
        SpecialBlockReveals = new Dictionary<BlockReaction, XrayRevealShape>
        {
            [BlockReaction.Of(SpecialBlockReaction.RespawningCrumble1x1)] =
                XrayRevealShape.CopyOne,
            [BlockReaction.Of(SpecialBlockReaction.PermanentCrumble1x1)] =
                XrayRevealShape.CopyOne,
            [BlockReaction.Of(SpecialBlockReaction.XrayRevealedSolid)] =
                XrayRevealShape.CopyOne,
            [BlockReaction.Of(SpecialBlockReaction.RespawningCrumble2x1)] =
                XrayRevealShape.CopyWide,
            [BlockReaction.Of(SpecialBlockReaction.PermanentCrumble2x1)] =
                XrayRevealShape.CopyWide,
            [BlockReaction.Of(SpecialBlockReaction.RespawningCrumble1x2)] =
                XrayRevealShape.CopyTall,
            [BlockReaction.Of(SpecialBlockReaction.PermanentCrumble1x2)] =
                XrayRevealShape.CopyTall,
            [BlockReaction.Of(SpecialBlockReaction.RespawningCrumble2x2)] =
                XrayRevealShape.CopySquare,
            [BlockReaction.Of(SpecialBlockReaction.PermanentCrumble2x2)] =
                XrayRevealShape.CopySquare,
            [BlockReaction.Of(SpecialBlockReaction.RespawningSpeedBlock)] =
                XrayRevealShape.CopyOne,
            [BlockReaction.Of(SpecialBlockReaction.PermanentSpeedBlock)] =
                XrayRevealShape.CopyOne,
            [BlockReaction.Of(SpecialBlockReaction.SlowRespawningSpeedBlock)] =
                XrayRevealShape.CopyBrinstar,
            [BlockReaction.Of(SpecialBlockReaction.SlowPermanentSpeedBlock)] =
                XrayRevealShape.CopyBrinstar,
            [BlockReaction.Of(SpecialBlockReaction.BrinstarRespawningSpeedBlock)] =
                XrayRevealShape.CopyBrinstar,
            [BlockReaction.Of(SpecialBlockReaction.BrinstarPermanentSpeedBlock)] =
                XrayRevealShape.CopyBrinstar,
        };

    /// <summary>
    /// Break blocks follow the footprint pattern, in both respawning and permanent forms. Power
    /// bomb and super missile blocks copy one block, and ShootableReaction.Nothing is also mapped
    /// to CopyOne, so a shootable block with no reaction still reveals a single block.
    /// </summary>
    internal static readonly IReadOnlyDictionary<BlockReaction, XrayRevealShape>
        ShootableBlockReveals = new Dictionary<BlockReaction, XrayRevealShape>
        {
            [BlockReaction.Of(ShootableReaction.RespawningBreak1x1)] =
                XrayRevealShape.CopyOne,
            [BlockReaction.Of(ShootableReaction.PermanentBreak1x1)] =
                XrayRevealShape.CopyOne,
            [BlockReaction.Of(ShootableReaction.RespawningBreak2x1)] =
                XrayRevealShape.CopyWide,
            [BlockReaction.Of(ShootableReaction.PermanentBreak2x1)] =
                XrayRevealShape.CopyWide,
            [BlockReaction.Of(ShootableReaction.RespawningBreak1x2)] =
                XrayRevealShape.CopyTall,
            [BlockReaction.Of(ShootableReaction.PermanentBreak1x2)] =
                XrayRevealShape.CopyTall,
            [BlockReaction.Of(ShootableReaction.RespawningBreak2x2)] =
                XrayRevealShape.CopySquare,
            [BlockReaction.Of(ShootableReaction.PermanentBreak2x2)] =
                XrayRevealShape.CopySquare,
            [BlockReaction.Of(ShootableReaction.RespawningPowerBombBlock)] =
                XrayRevealShape.CopyOne,
            [BlockReaction.Of(ShootableReaction.PermanentPowerBombBlock)] =
                XrayRevealShape.CopyOne,
            [BlockReaction.Of(ShootableReaction.RespawningSuperMissileBlock)] =
                XrayRevealShape.CopyOne,
            [BlockReaction.Of(ShootableReaction.PermanentSuperMissileBlock)] =
                XrayRevealShape.CopyOne,
            [BlockReaction.Of(ShootableReaction.Nothing)] = XrayRevealShape.CopyOne,
        };

    /// <summary>
    /// The plain anchor and both breakable anchors copy one block.
    /// </summary>
    internal static readonly IReadOnlyDictionary<BlockReaction, XrayRevealShape>
        GrappleBlockReveals = new Dictionary<BlockReaction, XrayRevealShape>
        {
            [BlockReaction.Of(GrappleReaction.Anchor)] = XrayRevealShape.CopyOne,
            [BlockReaction.Of(GrappleReaction.RespawningBreakableAnchor)] =
                XrayRevealShape.CopyOne,
            [BlockReaction.Of(GrappleReaction.PermanentBreakableAnchor)] =
                XrayRevealShape.CopyOne,
        };

    /// <summary>
    /// Mirrors the break-block part of the shootable table: respawning and permanent bombable
    /// breaks map by footprint to CopyOne, CopyWide, CopyTall or CopySquare, and no other bombable
    /// reaction is listed.
    /// </summary>
    internal static readonly IReadOnlyDictionary<BlockReaction, XrayRevealShape>
        BombableBlockReveals = new Dictionary<BlockReaction, XrayRevealShape>
        {
            [BlockReaction.Of(BombableReaction.RespawningBreak1x1)] =
                XrayRevealShape.CopyOne,
            [BlockReaction.Of(BombableReaction.PermanentBreak1x1)] =
                XrayRevealShape.CopyOne,
            [BlockReaction.Of(BombableReaction.RespawningBreak2x1)] =
                XrayRevealShape.CopyWide,
            [BlockReaction.Of(BombableReaction.PermanentBreak2x1)] =
                XrayRevealShape.CopyWide,
            [BlockReaction.Of(BombableReaction.RespawningBreak1x2)] =
                XrayRevealShape.CopyTall,
            [BlockReaction.Of(BombableReaction.PermanentBreak1x2)] =
                XrayRevealShape.CopyTall,
            [BlockReaction.Of(BombableReaction.RespawningBreak2x2)] =
                XrayRevealShape.CopySquare,
            [BlockReaction.Of(BombableReaction.PermanentBreak2x2)] =
                XrayRevealShape.CopySquare,
        };
}
