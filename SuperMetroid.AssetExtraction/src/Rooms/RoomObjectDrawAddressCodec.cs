/*
 * Maps each identified room-object draw frame to the ROM address of its draw data and hands back
 * the 16-bit offset. Source pattern-matches the draw's frame type. Some frames come straight from
 * per-type lookup tables, and some types always yield one fixed address. The rest are computed by
 * adding a byte distance to a table's first entry. That distance is index times stride, and the
 * small index helpers turn enum values into table positions. Any frame type or enum value that
 * isn't listed raises InvalidDataException, and the checked add in Offset raises if the result
 * leaves the bank.
 */
using System;
using System.IO;
using SuperMetroid.AssetExtraction.Cartridge;
using SuperMetroid.Core;
using SuperMetroid.Core.Areas.Tourian;
using SuperMetroid.Core.Bosses.Crocomire;
using SuperMetroid.Core.Bosses.Draygon;
using SuperMetroid.Core.Bosses.MotherBrain;
using SuperMetroid.Core.Bosses.Phantoon;
using SuperMetroid.Core.Bosses.SporeSpawn;
using SuperMetroid.Core.Bosses.Torizo;
using SuperMetroid.Core.Rooms.Doors;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Rooms.RoomObjects;

namespace SuperMetroid.AssetExtraction.Rooms;

/// <summary>
/// Supplies the short room-state address understood by the shared draw compiler.
/// The state and draw tree remain cartridge-free; only this extraction boundary
/// converts an already identified frame into its verified ROM address.
/// </summary>
internal static partial class RoomObjectDrawAddressCodec
{
    /// <summary>
    /// Byte sizes of consecutive draw entries, used as multipliers of an index to step from a
    /// table's first entry to a later one.
    /// </summary>
    private const int OneBlockStride = 6, PairStride = 8, SquareStride = 16;
    /// <summary>
    /// CapFacingStride is four CapStride entries and ColorStride is four CapFacingStride blocks, so
    /// each color holds the four facings that FacingIndex returns.
    /// </summary>
    private const int CapStride = 12, CapFacingStride = 48, ColorStride = 192;
    /// <summary>
    /// BlueFacingStride is five CapStride entries, matching BlueCapIndex's closed entry followed by
    /// the look entries.
    /// </summary>
    private const int BlueFacingStride = 60, EyeStride = 8, MuralRowStride = 30;

    /// <summary>
    /// Keeps only the offset of the resolved address and drops the bank, so callers get the short
    /// form even when the full address is known.
    /// </summary>
    internal static ushort Of(RoomObjectDraw draw)
        => Source(draw).Offset;

    /// <summary>
    /// Arms are tried in order, so the guarded grey-door arm for cleared frames must stay above the
    /// unguarded grey-door arm. The two crumble types index their tables by stage, not by the whole
    /// frame. The last four named types ignore the frame and always give one fixed address.
    /// Example: a green, right-facing colored cap whose look index is 2 lands 1*192 + 1*48 + 2*12 =
    /// 264 bytes past ColoredDoorYellowLeft.
    /// </summary>
    private static SnesAddress Source(RoomObjectDraw draw) => draw switch
    {
        RoomObjectFrameDraw<BombBlockRestoreDraw> d => RoomObjectDrawSourceDefinitions.BombBlockRestore[d.Frame],
        RoomObjectFrameDraw<BombTorizoHandDraw> d => RoomObjectDrawSourceDefinitions.BombTorizoHand[d.Frame],
        RoomObjectFrameDraw<BotwoonWallDraw> d => RoomObjectDrawSourceDefinitions.BotwoonWall[d.Frame],
        RoomObjectFrameDraw<ChozoStatueDraw> d => RoomObjectDrawSourceDefinitions.ChozoStatue[d.Frame],
        RoomObjectFrameDraw<ContactCrumbleRestoreDraw> d => RoomObjectDrawSourceDefinitions.ContactCrumbleRestore[d.Frame],
        RoomObjectFrameDraw<CrocomireArenaMutation> d => RoomObjectDrawSourceDefinitions.CrocomireArena[d.Frame],
        RoomObjectFrameDraw<DownwardGateDraw> d => RoomObjectDrawSourceDefinitions.DownwardGate[d.Frame],
        RoomObjectFrameDraw<DraygonCannonDraw> d => RoomObjectDrawSourceDefinitions.DraygonCannon[d.Frame],
        RoomObjectFrameDraw<ElevatorPlatformDraw> d => RoomObjectDrawSourceDefinitions.ElevatorPlatform[d.Frame],
        RoomObjectFrameDraw<EscapeAnimalDraw> d => RoomObjectDrawSourceDefinitions.EscapeAnimal[d.Frame],
        RoomObjectFrameDraw<KraidRoomDraw> d => RoomObjectDrawSourceDefinitions.KraidRoom[d.Frame],
        RoomObjectFrameDraw<KraidRoomObjectDraws.CrumbleDraw> d => RoomObjectDrawSourceDefinitions.KraidCrumble[d.Frame.Stage],
        RoomObjectFrameDraw<TourianAccessDraws.CrumbleDraw> d => RoomObjectDrawSourceDefinitions.TourianAccessCrumble[d.Frame.Stage],
        RoomObjectFrameDraw<MotherBrainEscapeGateDraw> d => RoomObjectDrawSourceDefinitions.MotherBrainEscapeGate[d.Frame],
        RoomObjectFrameDraw<MotherBrainFakeDeathDraw> d => RoomObjectDrawSourceDefinitions.MotherBrainFakeDeath[d.Frame],
        RoomObjectFrameDraw<MotherBrainFakeDeathDraws.MuralRowDraw> d => Offset(
            RoomObjectDrawSourceDefinitions.MotherBrainMuralTopRow, d.Frame.Row * MuralRowStride),
        RoomObjectFrameDraw<MotherBrainGlassDraw> d => RoomObjectDrawSourceDefinitions.MotherBrainGlass[d.Frame],
        RoomObjectFrameDraw<NoobTubeDraw> d => RoomObjectDrawSourceDefinitions.NoobTube[d.Frame],
        RoomObjectFrameDraw<PhantoonDoorDraw> d => RoomObjectDrawSourceDefinitions.PhantoonDoor[d.Frame],
        RoomObjectFrameDraw<RoomObjectBombedRevealDraw> d => RoomObjectDrawSourceDefinitions.RoomObjectBombedReveal[d.Frame],
        RoomObjectFrameDraw<SamusEaterDraw> d => RoomObjectDrawSourceDefinitions.SamusEater[d.Frame],
        RoomObjectFrameDraw<SporeSpawnCeilingDraw> d => RoomObjectDrawSourceDefinitions.SporeSpawnCeiling[d.Frame],
        RoomObjectFrameDraw<StationDraw> d => RoomObjectDrawSourceDefinitions.Station[d.Frame],
        RoomObjectFrameDraw<TourianAccessDraw> d => RoomObjectDrawSourceDefinitions.TourianAccess[d.Frame],
        RoomObjectFrameDraw<ShotBlockObjectDraws.BreakupDraw> d => ShotBlockBreakup(d.Frame),
        RoomObjectFrameDraw<ShotBlockObjectDraws.RestorationDraw> d => ShotBlockRestoration(d.Frame),
        RoomObjectFrameDraw<GrappleBlockDraw> d => Offset(
            RoomObjectDrawSourceDefinitions.GrappleBlockFirst, GrappleIndex(d.Frame) * OneBlockStride),
        RoomObjectFrameDraw<CollectibleDraw> d => RoomObjectDrawSourceDefinitions.Collectible[d.Frame],
        RoomObjectFrameDraw<BlueDoorCaps.Draw> d => Offset(
            RoomObjectDrawSourceDefinitions.BlueDoorLeftAlias,
            FacingIndex(d.Frame.Orientation) * BlueFacingStride + BlueCapIndex(d.Frame) * CapStride),
        RoomObjectFrameDraw<GreyDoorCaps.Draw> d when d.Frame.IsCleared => Offset(
            RoomObjectDrawSourceDefinitions.DoorClearLeft, FacingIndex(d.Frame.Orientation) * CapStride),
        RoomObjectFrameDraw<GreyDoorCaps.Draw> d => Offset(
            RoomObjectDrawSourceDefinitions.GreyDoorLeft,
            FacingIndex(d.Frame.Orientation) * CapFacingStride + DoorCapLookNames.TableIndex(d.Frame.Look) * CapStride),
        RoomObjectFrameDraw<ColoredDoorCaps.Draw> d => Offset(
            RoomObjectDrawSourceDefinitions.ColoredDoorYellowLeft,
            ColorIndex(d.Frame.Color) * ColorStride
            + FacingIndex(d.Frame.Orientation) * CapFacingStride
            + DoorCapLookNames.TableIndex(d.Frame.Look) * CapStride),
        RoomObjectFrameDraw<EyeDoorDraws.Draw> d => EyeDoor(d.Frame),
        RoomObjectFrameDraw<CrateriaMainstreetEscapePassageObjectDefinitions.Draw> => RoomObjectDrawSourceDefinitions.CrateriaPassageClearPair,
        RoomObjectFrameDraw<OldTourianEscapeShaftWallObjectDefinitions.Draw> => RoomObjectDrawSourceDefinitions.OldTourianShaftWallOpen,
        RoomObjectFrameDraw<MaridiaElevatubeObjectDefinitions.Draw> => RoomObjectDrawSourceDefinitions.MaridiaElevatubeBlock,
        RoomObjectFrameDraw<SpeedBoosterBlockObjectDrawDefinitions.Draw> => RoomObjectDrawSourceDefinitions.SpeedBoosterBombReveal,
        _ => throw new InvalidDataException($"{draw} has no cartridge address."),
    };

    /// <summary>
    /// Each layout has its own four-stage table whose entry size grows with the number of blocks
    /// drawn. Example: a square layout at the Dust stage is 2 * 16 = 32 bytes past
    /// SquareBreakupFirst.
    /// </summary>
    private static SnesAddress ShotBlockBreakup(ShotBlockObjectDraws.BreakupDraw shot) => shot.Layout switch
    {
        BlockArrangement.Single => Offset(
            RoomObjectDrawSourceDefinitions.SingleBreakupFirst, BreakupIndex(shot.Stage) * OneBlockStride),
        BlockArrangement.Horizontal => Offset(
            RoomObjectDrawSourceDefinitions.HorizontalBreakupFirst, BreakupIndex(shot.Stage) * PairStride),
        BlockArrangement.Vertical => Offset(
            RoomObjectDrawSourceDefinitions.VerticalBreakupFirst, BreakupIndex(shot.Stage) * PairStride),
        BlockArrangement.Square => Offset(
            RoomObjectDrawSourceDefinitions.SquareBreakupFirst, BreakupIndex(shot.Stage) * SquareStride),
        _ => throw new InvalidDataException($"Shot-block draw {shot} has no cartridge address."),
    };

    /// <summary>
    /// Restoration has one fixed address per multi-block layout and no stage step. A Single layout
    /// is rejected with its own message, which sets it apart from undefined layout values.
    /// </summary>
    private static SnesAddress ShotBlockRestoration(ShotBlockObjectDraws.RestorationDraw shot) => shot.Layout switch
    {
        BlockArrangement.Horizontal => RoomObjectDrawSourceDefinitions.ShotBlockRestoreHorizontal,
        BlockArrangement.Vertical => RoomObjectDrawSourceDefinitions.ShotBlockRestoreVertical,
        BlockArrangement.Square => RoomObjectDrawSourceDefinitions.ShotBlockRestoreSquare,
        BlockArrangement.Single => throw new InvalidDataException($"A single shot block has no restoration draw: {shot}."),
        _ => throw new InvalidDataException($"Shot-block draw {shot} has no cartridge address."),
    };

    /// <summary>
    /// Gives the address of one part of an eye door, either the whole cleared opening or the eye,
    /// door or bottom strip at a given look.
    /// </summary>
    private static SnesAddress EyeDoor(EyeDoorDraws.Draw eye)
    {
        // Right-facing data starts 88 bytes after the left-facing data in every part table used
        // below, so this value is added to each offset.
        var facing = eye.Orientation is EyeDoorOrientation.Left ? 0 : 88;
        // Eye entries are 8 bytes and door and bottom entries are 6, so the same look index lands
        // at different distances. Example: the right-facing eye at look index 1 is 88 + 1*8 = 96
        // bytes past EyeDoorLeftEyeFirst.
        return eye.Part switch
        {
            EyeDoorDrawnPart.WholeDoorClear => Offset(
                RoomObjectDrawSourceDefinitions.EyeDoorMirroredOpeningClear, facing),
            EyeDoorDrawnPart.Eye => Offset(
                RoomObjectDrawSourceDefinitions.EyeDoorLeftEyeFirst,
                facing + EyeDoorLookNames.TableIndex(eye.Look) * EyeStride),
            EyeDoorDrawnPart.Door => Offset(
                RoomObjectDrawSourceDefinitions.EyeDoorLeftMiddleFirst,
                facing + EyeDoorLookNames.TableIndex(eye.Look) * OneBlockStride),
            EyeDoorDrawnPart.Bottom => Offset(
                RoomObjectDrawSourceDefinitions.EyeDoorLeftBottomFirst,
                facing + EyeDoorLookNames.TableIndex(eye.Look) * OneBlockStride),
            _ => throw new InvalidDataException($"Eye-door draw {eye} has no cartridge address."),
        };
    }

    /// <summary>
    /// Gives the position of a grapple-block frame in ROM order. Blank is entry 4 and sits 4 * 6 =
    /// 24 bytes past GrappleBlockFirst.
    /// </summary>
    private static int GrappleIndex(GrappleBlockDraw grapple) => grapple switch
    {
        GrappleBlockDraw.Intact => 0,
        GrappleBlockDraw.Rock => 1,
        GrappleBlockDraw.Pieces => 2,
        GrappleBlockDraw.Dust => 3,
        GrappleBlockDraw.Blank => 4,
        _ => throw new InvalidDataException($"Undefined {nameof(GrappleBlockDraw)} {grapple}."),
    };

    /// <summary>
    /// Rock is entry 0 and Gone is entry 3, in ROM order.
    /// </summary>
    private static int BreakupIndex(BlockBreakupStage stage) => stage switch
    {
        BlockBreakupStage.Rock => 0,
        BlockBreakupStage.Pieces => 1,
        BlockBreakupStage.Dust => 2,
        BlockBreakupStage.Gone => 3,
        _ => throw new InvalidDataException($"Undefined {nameof(BlockBreakupStage)} {stage}."),
    };

    /// <summary>
    /// The closed cap takes slot 0, so every other look is shifted up by one past its shared table
    /// index. Example: a look with table index 2 becomes slot 3 and sits 36 bytes into its facing
    /// block.
    /// </summary>
    private static int BlueCapIndex(BlueDoorCaps.Draw blue)
        => blue.Look is DoorCapLook.Closed ? 0 : 1 + DoorCapLookNames.TableIndex(blue.Look);

    /// <summary>
    /// Shared by all three door-cap kinds. The order Left, Right, Up, Down is the order of the
    /// facing blocks in each table, and CapStride, CapFacingStride and BlueFacingStride all scale
    /// this index.
    /// </summary>
    private static int FacingIndex(ColoredDoorOrientation orientation) => orientation switch
    {
        ColoredDoorOrientation.Left => 0,
        ColoredDoorOrientation.Right => 1,
        ColoredDoorOrientation.Up => 2,
        ColoredDoorOrientation.Down => 3,
        _ => throw new InvalidDataException($"Undefined {nameof(ColoredDoorOrientation)} {orientation}."),
    };

    /// <summary>
    /// Yellow is 0 because ColoredDoorYellowLeft is used as the base, and green and red follow in
    /// 192-byte blocks.
    /// </summary>
    private static int ColorIndex(ColoredDoorColor color) => color switch
    {
        ColoredDoorColor.Yellow => 0,
        ColoredDoorColor.Green => 1,
        ColoredDoorColor.Red => 2,
        _ => throw new InvalidDataException($"Undefined {nameof(ColoredDoorColor)} {color}."),
    };

    /// <summary>
    /// The bank is kept unchanged and only the offset moves. The checked cast throws
    /// OverflowException if the sum is below 0 or above 0xFFFF, so the address never wraps within
    /// the bank.
    /// </summary>
    private static SnesAddress Offset(SnesAddress first, int bytes)
        => new(first.Bank, checked((ushort)(first.Offset + bytes)));
}
