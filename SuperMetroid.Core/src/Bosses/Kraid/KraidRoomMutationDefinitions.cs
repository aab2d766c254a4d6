/*
 * Maps each Kraid room mutation to a terrain change, which is a list of frames, each shown for
 * CrumbleFrameDuration, that redraw room blocks step by step. CrumbleInto builds the shared
 * four-frame sequence of rock, pieces, dust and then the final draw. The spike mutation chains
 * eleven such two-column passes. The state-graph registration exposes the finished table and the
 * repeated spike pass to the catalog.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SuperMetroid.Core.Rooms.RoomObjects;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.Kraid;

internal static partial class KraidRoomMutationDefinitions
{
    private static readonly Offset16<RoomBlocks> NextColumn = new(1, 0);

    internal const int CrumbleFrameDuration = 3;
    /// <summary>
    /// Every frame built here lasts CrumbleFrameDuration, which is 3, so a four-frame crumble lasts
    /// 12.
    /// </summary>
    private static TerrainChangeFrame Shown(RoomObjectDraw draw) => new(draw, CrumbleFrameDuration);
    private static TerrainChangeFrame Shown(KraidRoomDraw draw) => Shown(KraidRoomObjectDraws.Family.Of(draw));
    /// <summary>
    /// Only the rock frame carries moveBefore; the pieces, dust and final frames keep the default,
    /// so each crumble applies its offset once, at its start.
    /// </summary>
    private static TerrainChangeFrame[] CrumbleInto(KraidRoomDraw final,
        Offset16<RoomBlocks> moveBefore) => [
            Shown(KraidRoomObjectDraws.Crumble(BlockBreakupStage.Rock)) with { MoveBefore = moveBefore },
            Shown(KraidRoomObjectDraws.Crumble(BlockBreakupStage.Pieces)),
            Shown(KraidRoomObjectDraws.Crumble(BlockBreakupStage.Dust)),
            Shown(final)
        ];

    /// <summary>
    /// One later pass crumbles the left spike column and then the right one, each crumble starting
    /// one column over via NextColumn, for 8 frames in all.
    /// </summary>
    private static readonly TerrainChangeFrame[] LaterSpikePass =
        [.. CrumbleInto(KraidRoomDraw.SpikeBackgroundLeftColumn, NextColumn),
           .. CrumbleInto(KraidRoomDraw.SpikeBackgroundRightColumn, NextColumn)];

    /// <summary>
    /// The first pass is written out in full and SpikePassCount - 1 = 10 copies of LaterSpikePass
    /// follow it. That gives 11 passes, 22 column crumbles, 88 frames and 264 duration units.
    /// </summary>
    internal const int SpikePassCount = 11;
    /// <summary>
    /// Ceiling mutations crumble in place with a zero offset. Platform mutations show a single
    /// final-draw frame with no crumble stages. The two clear mutations are drawn once.
    /// </summary>
    internal static readonly IdentityTable<KraidRoomMutation, TerrainChange> Changes = new(
        new Dictionary<KraidRoomMutation, TerrainChange> {
            [KraidRoomMutation.CrumbleCeilingAtLeftEdge] = new(1, CrumbleInto(
                KraidRoomDraw.CeilingBackgroundLeftEdge, Offset16<RoomBlocks>.Zero)),
            [KraidRoomMutation.CrumblePlatformInOddColumn] = new(1,
                [Shown(KraidRoomDraw.CeilingBackgroundOddColumn)]),
            [KraidRoomMutation.CrumbleCeilingInOddColumn] = new(1, CrumbleInto(
                KraidRoomDraw.CeilingBackgroundOddColumn, Offset16<RoomBlocks>.Zero)),
            [KraidRoomMutation.CrumblePlatformInEvenColumn] = new(1,
                [Shown(KraidRoomDraw.CeilingBackgroundEvenColumn)]),
            [KraidRoomMutation.CrumbleCeilingInEvenColumn] = new(1, CrumbleInto(
                KraidRoomDraw.CeilingBackgroundEvenColumn, Offset16<RoomBlocks>.Zero)),
            [KraidRoomMutation.ClearCeiling] = TerrainChange.DrawnOnce(
                KraidRoomObjectDraws.Family.Of(KraidRoomDraw.ClearCeiling)),
            [KraidRoomMutation.ClearSpikes] = TerrainChange.DrawnOnce(
                KraidRoomObjectDraws.Family.Of(KraidRoomDraw.ClearSpikes)),
            [KraidRoomMutation.CrumbleFirstSpikeColumnsIntoPlatform] = new(1, [
                .. CrumbleInto(KraidRoomDraw.SpikeBackgroundLeftColumn, Offset16<RoomBlocks>.Zero),
                .. CrumbleInto(KraidRoomDraw.SpikeBackgroundRightColumn, NextColumn),
                .. Enumerable.Repeat(LaterSpikePass, SpikePassCount - 1).SelectMany(pass => pass)
            ])
        });

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(KraidRoomMutationDefinitions))) return;
        __registry.Name(typeof(KraidRoomMutationDefinitions), new StateGraphName("SuperMetroid.Core.Bosses.Kraid.KraidRoomMutationDefinitions"));
        Offset16<RoomBlocks>.__StateRegister(__registry);
        __registry.Array<TerrainChangeFrame>();
        __registry.Enum<KraidRoomMutation>(new StateGraphName("SuperMetroid.Core.Bosses.Kraid.KraidRoomMutation"), false);
        IdentityTable<KraidRoomMutation, TerrainChange>.__StateRegister(__registry);
        __registry.Enum<KraidRoomMutation>(new StateGraphName("SuperMetroid.Core.Bosses.Kraid.KraidRoomMutation"), false);
        IdentityTable<KraidRoomMutation, TerrainChange>.__StateRegister(__registry);
        __registry.Array<TerrainChangeFrame>();
        // Only Changes and LaterSpikePass are catalogued; the constants and frame builders are
        // not.
        __registry.Catalog(typeof(KraidRoomMutationDefinitions), new StateGraphName("SuperMetroid.Core.Bosses.Kraid.KraidRoomMutationDefinitions"), new StateGraphCatalogMember[] {
            new StateGraphCatalogMember("Changes", () => Changes),
            new StateGraphCatalogMember("LaterSpikePass", () => LaterSpikePass)
        });
    }

    private static readonly bool __StateCatalogInitialized = StateGraphCatalogInitializations.Mark(typeof(KraidRoomMutationDefinitions));
}
