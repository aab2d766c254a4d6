using System.Collections.Immutable;
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Bosses.Crocomire.Artwork;
using SuperMetroid.AssetExtraction.Enemies;
using SuperMetroid.AssetExtraction.Rooms;
using SuperMetroid.AssetExtraction.World.RoomStates;
using SuperMetroid.Core;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Bosses.Crocomire.Artwork;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Enemies.Artwork;
using SuperMetroid.Core.Enemies.BossBodies;
using SuperMetroid.Core.Spatial;
using SuperMetroid.Core.World.RoomStates;

namespace SuperMetroid.AssetExtraction.Bosses;

// Composes the boss body components' pictures into owner sheets.
internal static partial class BossBodySheetComposer
{
    internal const int LowerPageTopRow = 64;

    private static readonly BossBodyOwner[] OwnerOrder = Ensure.EveryMemberOnce(
    [
        BossBodyOwner.Kraid,
        BossBodyOwner.Phantoon,
        BossBodyOwner.Draygon,
        BossBodyOwner.Crocomire,
        BossBodyOwner.MotherBrain,
    ]).ToArray();

    // The order the melting Crocomire's pictures follow its body frames in.
    private static readonly IReadOnlyList<CrocomireMeltingIllustration> MeltingOrder = Ensure.EveryMemberOnce(
    [
        CrocomireMeltingIllustration.Flesh,
        CrocomireMeltingIllustration.BareSkull,
    ]);

    // The extra shades of an owner's body layer, where it has any.
    private static readonly Dictionary<BossBodyOwner, Func<RoomBlockSheetInputs, IReadOnlyList<SheetShade>>> LayerShades = new()
    {
        [BossBodyOwner.MotherBrain] = inputs => MotherBrainSheetShades.BodyLayer(inputs.Maps, inputs.Bosses),
    };

    // The enemy whose body art each owner's sheet shows; the first room state placing it supplies
    // the room drawn under the body.
    private static readonly Dictionary<BossBodyOwner, EnemyDefinitionId> Enemies = new()
    {
        [BossBodyOwner.Kraid] = EnemyDefinitionId.Kraid,
        [BossBodyOwner.Phantoon] = EnemyDefinitionId.Phantoon,
        [BossBodyOwner.Draygon] = EnemyDefinitionId.Draygon,
        [BossBodyOwner.Crocomire] = EnemyDefinitionId.Crocomire,
        [BossBodyOwner.MotherBrain] = EnemyDefinitionId.MotherBrainPhase2,
    };

    /// <summary>
    /// Only the enemies listed in Enemies count.
    /// </summary>
    internal static bool DrawsBodyOf(EnemyDefinitionId enemy) => Enemies.ContainsValue(enemy);

    internal static IReadOnlyList<ComposedBossBodySheet> Compose(RoomBlockSheetInputs inputs)
    {
        Ensure.NotNull(inputs);
        var owners = OwnerOrder;
        var sheets = new ComposedBossBodySheet[owners.Length];
        Exception? failure = null;
        try
        {
            // Each iteration writes only its own slot, so no locking is needed, and the sheets
            // come back in OwnerOrder whatever order the owners finish in.
            Parallel.For(0, owners.Length, index => sheets[index] = Compose(inputs, owners[index]));
        }
        catch (AggregateException exception) when (exception.InnerExceptions.Count == 1)
        {
            failure = exception.InnerExceptions[0];
        }

        if (failure is not null)
        {
            System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(failure).Throw();
        }

        return sheets;
    }

    private static RoomStateSettings FirstStateShowing(BossBodyOwner owner)
    {
        var enemy = Enemies[owner];
        foreach (var room in RetailRooms.All)
        {
            foreach (var state in RoomStateLists.GetStates(room))
            {
                // Rooms are searched in RetailRooms.All order, then each room's states in order.
                // The first placement found wins.
                if (state.EnemyPopulation.Placements.Span.Any(
                    record => record.DefinitionId == enemy))
                {
                    return state;
                }
            }
        }

        // Every owner must be placed in some room state, because its sheet needs a room to draw
        // beneath the body.
        throw new InvalidDataException($"No room state shows {owner}.");
    }

    internal static ComposedBossBodySheet Compose(
        RoomBlockSheetInputs inputs,
        BossBodyOwner owner)
    {
        var room = RoomBlockUploads.ShownUnderBoss(inputs, FirstStateShowing(owner));
        var bgColours = RoomStaticPaletteImage.Colours(
            inputs.Palettes.Get(room.Tileset.Palette));
        var body = new BossBodyPainter(owner, room, bgColours);
        foreach (var frame in Frames(inputs.Bosses, owner))
        {
            body.Add(frame);
        }

        var sheet = body.Compose(BlankOf(owner));
        var completed = sheet with
        {
            Sheet = ShadedSheets.With(sheet.Sheet, [
                .. BossSheetShades.Body(
                    owner,
                    inputs.Bosses,
                    sheet.Sheet.Inks,
                    sheet.Sheet.Manifest.Palette,
                    bgColours),
                .. LayerShades.TryGetValue(owner, out var layerShades)
                    ? layerShades(inputs)
                    : [],
                .. DoorFadeBackgroundShades.Of(),
            ]),
        };
        return completed;
    }

    // The sheet name of an owner's body, after its installed owner key.
    internal static string SheetNameOf(BossBodyOwner owner) =>
        "BossBody." + BossBodyOwnerKeys.Installed.Of(owner);

    // Kraid's body is blank where its working map is; the other bodies share the body sources' blank.
    internal static BackgroundTile BlankOf(BossBodyOwner owner) => owner switch
    {
        BossBodyOwner.Kraid => KraidWorkingMapDefinitions.BlankTile,
        BossBodyOwner.Phantoon or BossBodyOwner.Draygon or BossBodyOwner.Crocomire or BossBodyOwner.MotherBrain =>
            BossBodySourceDefinitions.BlankTile,
        _ => throw new InvalidDataException($"Undefined boss body owner {owner}."),
    };

    // The frames of an owner's body: Kraid's from its working map, the others' from their recorded
    // bg2 writes, with the melting Crocomire's pictures after its body frames.
    internal static IEnumerable<BossBodyFrameSource> Frames(
        BossSourceArtwork bosses,
        BossBodyOwner owner) => owner switch
    {
        BossBodyOwner.Kraid => KraidFrames(bosses.KraidBackground),
        BossBodyOwner.Phantoon => EnemyFrames(bosses.PhantoonBg2Frames.Writes),
        BossBodyOwner.Draygon => EnemyFrames(bosses.DraygonBg2Frames.Writes),
        BossBodyOwner.Crocomire =>
        [
            .. EnemyFrames(bosses.CrocomireBg2Frames.Writes),
            .. MeltingOrder.SelectMany(image => CrocomireMeltStates(bosses.CrocomireMelting, image)),
        ],
        BossBodyOwner.MotherBrain => EnemyFrames(bosses.MotherBrainBodyBg2Frames.Writes),
        _ => throw new InvalidDataException($"Undefined boss body owner {owner}."),
    };

    private static List<BossBodyFrameSource> CrocomireMeltStates(
        CrocomireMeltingArtwork melting, CrocomireMeltingIllustration image)
    {
        var written = BossBodyFrameSource.Written(
            CrocomireMeltingFrameNames.Of(image),
            32,
            melting.Tilemap(image));
        return
        [
            written with
            {
                Selected = Enumerable.Range(0, 6).ToDictionary(
                    CrocomireMeltBands.Animation,
                    band => CrocomireMeltBands.Undissolved(image, band)),
                Dissolve = DissolveOf(written),
            },
        ];
    }

    // Each tile of the first melting groups dissolves column by column: every pixel of a tile
    // column turns at the step the column order erases that column.
    private static PictureDissolve DissolveOf(BossBodyFrameSource source)
    {
        var origin = BossBodyPainter.CornerOf(source.Cells);
        var size = BossBodyPainter.PictureSizeOf(source.Cells);
        var pixels = new DissolvingPixel?[size.X * size.Y];
        var groups = 6;
        foreach (var (cell, tile) in source.Cells)
        {
            // The tile number splits into a group (tile / 16) and a place within it (tile % 16).
            // For example, tile 37 is group 2, place 5. Tiles in group 6 or above, or at place 11
            // or above, never dissolve and stay null.
            var group = tile.Tile / 16;
            var palette = tile.Tile % 16;
            if (group >= groups || palette >= 11)
            {
                continue;
            }

            var at = BossBodyPainter.PixelOf(cell);
            var left = at.X - origin.X;
            var top = at.Y - origin.Y;
            for (var column = 0; column < 8; column++)
            {
                // The erasing order is looked up by the tile's unflipped column, but the pixel is
                // written at its on-screen column.
                var mirrored = tile.FlipHorizontally ? 7 - column : column;
                // The tile's place within its group, not its group, is what picks the entry group
                // in the column order.
                if (ErasingStep(palette, mirrored) is not { } step)
                {
                    continue;
                }

                for (var stripe = 0; stripe < 8; stripe++)
                {
                    // The index is row-major within the picture. With a width of 64, top 8, stripe
                    // 2, left 16 and column 3, it is (8 + 2) * 64 + 16 + 3 = 659.
                    pixels[(top + stripe) * size.X + left + column] =
                        new DissolvingPixel(group, step + 1);
                }
            }
        }

        return new PictureDissolve(size, [.. pixels]);
    }

    // The first position in the column order whose entry lies in the group and whose place falls
    // in the column; none when the column is never erased.
    private static int? ErasingStep(int group, int column)
    {
        var order = CrocomireMeltDissolveDefinitions.ColumnOrder;
        for (var cell = 0; cell < order.Length; cell++)
        {
            // Order entry v belongs to group v / 8, and position p covers column p % 8. Only the
            // first matching position counts.
            if (order[cell] / 8 == group &&
                cell % 8 == column)
            {
                return cell;
            }
        }

        return null;
    }

    private static IEnumerable<BossBodyFrameSource> KraidFrames(KraidBackgroundArtwork art)
    {
        // The working map's upper page holds the resting head and the body's top; its lower page
        // holds the rest of the body.
        var whole = KraidWorkingMap.Compose(art);
        var upper = whole[..1024];
        var lower = whole[1024..2048];
        // Lower-page cells are keyed from 2048, after both pages' worth of cells, so they never
        // collide with the upper page's keys in the body frame.
        var lowerCell = 2048;
        yield return BossBodyFrameSource.Written(
            "RestingHead",
            0,
            upper[..352]);
        var body = BossBodyFrameSource.Written(
            "Body",
            352,
            upper[352..]);
        // Body's cells are filled in before it is yielded, so callers only ever see the complete
        // body.
        for (var index = 0; index < lower.Length; index++)
        {
            body.Cells[lowerCell + index] = lower[index];
        }

        yield return body;

        foreach (var mouth in KraidHeadTilemapFormat.HeadsByMouthStage)
        {
            yield return BossBodyFrameSource.Written(mouth.FrameName, 0, art.HeadTiles(mouth));
        }
    }

    // Each frame's recorded bg2 writes gathered into its cells. A frame drawn over another takes
    // that frame's full picture under its own cells; a frame pictured with another takes that
    // frame's full picture over them. The frames are ordered by sheet key and shifted as their
    // definitions say.
    private static IEnumerable<BossBodyFrameSource> EnemyFrames(EnemyBg2FrameCatalog catalog)
    {
        var written = new Dictionary<EnemyFrameId, SortedDictionary<int, BackgroundTile>>();
        foreach (var (frame, records) in catalog.Frames)
        {
            var cells = new SortedDictionary<int, BackgroundTile>();
            foreach (var record in records)
            {
                for (var index = 0; index < record.Tiles.Length; index++)
                {
                    // A later record overwrites an earlier one's tile at the same cell.
                    cells[record.FirstCell + index] = record.Tiles.Span[index];
                }
            }

            written.Add(frame, cells);
        }

        SortedDictionary<int, BackgroundTile> WithBase(EnemyFrameId frame)
        {
            SortedDictionary<int, BackgroundTile> own = written[frame];
            // The result stacks up from the bottom: the drawn-over frame's full picture first,
            // then this frame's own writes, and then (in WithFull) any pictured-with frame on top.
            if (BossBodySourceDefinitions.FramesDrawnOver.TryGetValue(frame, out var under))
            {
                if (!written.ContainsKey(under))
                {
                    throw new InvalidDataException(
                        $"Body frame {frame} is drawn over {under}, which its boss's frames do not hold.");
                }

                // A copy is made so the shared written cells are never changed. Chains are
                // resolved recursively, and a cycle in the definitions would recurse without end.
                own = new SortedDictionary<int, BackgroundTile>(WithFull(under));
                foreach (var (cell, tile) in written[frame])
                {
                    own[cell] = tile;
                }
            }

            return own;
        }

        SortedDictionary<int, BackgroundTile> WithFull(EnemyFrameId frame)
        {
            var cells = WithBase(frame);
            if (BossBodySourceDefinitions.FramesPicturedWith.TryGetValue(frame, out var with))
            {
                if (!written.ContainsKey(with))
                {
                    throw new InvalidDataException(
                        $"Body frame {frame} is pictured with {with}, which its boss's frames do not hold.");
                }

                // WithBase may return the frame's own written cells, so they are copied before
                // anything is merged onto them.
                cells = new SortedDictionary<int, BackgroundTile>(cells);
                foreach (var (cell, tile) in WithFull(with))
                {
                    cells[cell] = tile;
                }
            }

            return cells;
        }

        return written.Keys
            .OrderBy(EnemyFrameSheetKeys.Of, StringComparer.Ordinal)
            .Select(frame => new BossBodyFrameSource(EnemyFrameSheetKeys.Of(frame), WithFull(frame))
            {
                PictureShift = new Offset16<BackgroundPixels>(
                    MotherBrain.MotherBrainBodyBg2FrameDefinitions.FramesShiftedRight.GetValueOrDefault(frame),
                    BossBodySourceDefinitions.FramesLowered.GetValueOrDefault(frame)),
            });
    }
}
