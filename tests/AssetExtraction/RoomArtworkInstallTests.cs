/*
 * Checks that room artwork is extracted from a synthetic cartridge into a temporary directory and
 * loaded back. It covers shot-block breakup frames, setup blocks and eye-door frames. It also
 * checks that the Ceres floor sheet names every actor picture and the resting elevator light, and
 * which room states stage a library background. A room whose background comes from its level must
 * place that level's background blocks. Each extraction test deletes its directory in finally, so
 * installed files go even when an assertion fails.
 */
using SuperMetroid.AssetExtraction;
using SuperMetroid.AssetExtraction.Cartridge;
using SuperMetroid.AssetExtraction.Rooms;
using System.Collections.Immutable;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Rooms;
using SuperMetroid.Core.Rooms.Artwork;
using SuperMetroid.Core.Rooms.Backgrounds;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Rooms.RoomObjects;
using SuperMetroid.Core.Spatial;
using SuperMetroid.Core.World.RoomStates;

namespace SuperMetroid.Tests.AssetExtraction;

public class RoomArtworkInstallTests
{
    [Fact]
    public void ShotBlockBreakupFramesAreInstalledForEachStageTheGameDraws()
    {
        // Writes each of the family's frame draw lists at its listed bank $84 address, using the
        // helper shared with RoomObjectVisualFileTests.
        TestCartridge cartridge = Laid(RoomObjectShotBlockVisualFiles.Family);
        string directory = Directory.CreateTempSubdirectory().FullName;
        try
        {
            RoomObjectShotBlockVisualFiles.Extract(cartridge.Bus(), directory);
            InstalledRoomObjectPictures pictures = RoomObjectShotBlockVisualFiles.Load(directory);
            foreach (BlockBreakupStage stage in Enum.GetValues<BlockBreakupStage>())
                Assert.True(pictures.Images.All.ContainsKey(ShotBlockObjectDraws.Breakup(BlockArrangement.Square, stage)), stage.ToString());
        }
        finally
        {
            Directory.Delete(directory, recursive: true);
        }
    }

    [Fact]
    public void SetupBlocksAreInstalledForEveryBlockTheGameSetsUp()
    {
        var cartridge = new TestCartridge(0x08);
        // Each block gets its own word, starting at 0x8040 and rising by one, and every source
        // address of that block holds it. The first listed block therefore reads 0x8040.
        ushort word = 0x8040;
        foreach (IReadOnlyList<SnesAddress> sources in RoomObjectSetupBlockSourceDefinitions.Words.Values)
        {
            foreach (SnesAddress source in sources)
                cartridge.Words(0x84, source.Offset, word);
            word++;
        }

        string directory = Directory.CreateTempSubdirectory().FullName;
        try
        {
            RoomObjectSetupBlockFiles.Extract(cartridge.Bus(), directory);
            InstalledRoomObjectSetupBlocks blocks = RoomObjectSetupBlockFiles.Load(directory);
            // The bomb block is the first block the source table lists.
            Assert.Equal(RoomLevelWordCodec.DecodeAppearance(0x8040), blocks.Shown(RoomObjectSetupBlock.BombBlockParent));
            // The loaded blocks must carry a non-empty content identity.
            Assert.NotEmpty(blocks.ContentIdentity);
        }
        finally
        {
            Directory.Delete(directory, recursive: true);
        }
    }

    [Fact]
    public void TheCeresFloorSheetHoldsEveryActorPictureAndTheRestingOnes()
    {
        // Floor memory: map and pixel bytes interleaved; tile 0 has a pixel, and the elevator
        // platform rests lit at column 14, row 12.
        var words = new byte[32768];
        words[1] = 1;
        // Rows are 128 cells wide, so row 12, column 14 is cell 1550, whose map byte sits at index
        // 3100.
        int cell = 12 * 128 + 14;
        // The four tiles fill columns 14 to 17 of row 12, skipping the pixel bytes in between.
        foreach (byte tile in new byte[] { 104, 105, 105, 120 })
            words[cell++ * 2] = tile;

        // All 256 palette entries are left at their default colour, since only the manifest's
        // frame names are checked.
        var sheet = RoomFloorSheetComposer.ComposeFloor(words, new RgbColor[256]);
        foreach (CeresFloorActorPicture picture in Enum.GetValues<CeresFloorActorPicture>())
            Assert.Contains(RoomFloorSheet.PictureNameOf(picture), sheet.Manifest.Frames.Keys);
        Assert.Contains(RoomFloorSheet.RestingNameOf(CeresFloorActorPicture.ElevatorLight), sheet.Manifest.Frames.Keys);
    }

    [Fact]
    public void EyeDoorFramesAreInstalledFromTheirListedAddresses()
    {
        TestCartridge cartridge = Laid(RoomObjectEyeDoorVisualFiles.Family);
        string directory = Directory.CreateTempSubdirectory().FullName;
        try
        {
            RoomObjectEyeDoorVisualFiles.Extract(cartridge.Bus(), directory);
            // Loading expects exactly one more image than the family lists frames.
            Assert.Equal(RoomObjectEyeDoorVisualFiles.Family.Frames.Count + 1, RoomObjectEyeDoorVisualFiles.Load(directory).Images.All.Count);
        }
        finally
        {
            Directory.Delete(directory, recursive: true);
        }
    }

    [Fact]
    public void LibraryBackgroundsStageAPictureOnlyWhereTheRoomShowsOne()
    {
        // Kraid's room stages its picture; the Landing Site's sky rows and a cleared room stage none.
        Assert.True(PicturedLibraryBackgrounds.TryProgramOf(BrinstarRoomStateDefinitions.KraidDefault, out LibraryBackgroundProgram? kraid));
        // Assert.Same requires the program to hold the KraidAlive definition instance itself, not
        // an equal copy.
        Assert.Same(LibraryBackgroundDefinitions.KraidAlive, kraid.Background);
        Assert.False(PicturedLibraryBackgrounds.TryProgramOf(CrateriaRoomStateDefinitions.LandingSiteDefault, out _));
        Assert.False(PicturedLibraryBackgrounds.TryProgramOf(BrinstarRoomStateDefinitions.KraidWhenAreaBossDead, out _));
    }

    [Fact]
    public void ARoomWhoseBackgroundIsItsLevelsWritesTheBackgroundsBlocks()
    {
        // A 1 × 1 level whose foreground block decodes from 0x0011 and background block from
        // 0x0022, so the two are told apart.
        var size = new Extent16<RoomBlocks>(1, 1);
        RoomBlockAppearance foreground = RoomLevelWordCodec.DecodeAppearance(0x0011), background = RoomLevelWordCodec.DecodeAppearance(0x0022);
        var level = new RoomLevelArtwork(new RoomLevelId("Test"), size, [foreground], [background]);
        // The terrain has one air block, no behaviour and an empty past grid, so nothing but the
        // background can be placed.
        var terrain = new InstalledRoomLevel(size, [new RoomTerrainBlock(foreground, RoomCollisionType.Air)], [RoomBlockBehavior.None], [background],
            new LevelDataPastGrid<RoomTerrainBlock>([], 0));

        // The Glass Tunnel save room draws its background from its level.
        var state = InventoriedRoomState.Of(RoomDefinitions.GlassTunnelSave, MaridiaRoomStateDefinitions.GlassTunnelSave, level, terrain, new HashSet<RoomTerrainReaction>(), []);
        // The state must have placed the level's background block.
        Assert.Contains(background.Block, state.Placed);
    }

    /// <summary>
    /// Passes each frame's layout, with its draw address and runs, to the shared cartridge builder.
    /// </summary>
    private static TestCartridge Laid(RoomObjectFrameFamily<RoomObjectDraw> family) =>
        RoomObjectVisualFileTests.Laid(family.Frames.Select(frame => frame.Layout));
}
