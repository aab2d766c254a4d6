using SuperMetroid.AssetExtraction;
using SuperMetroid.AssetExtraction.Rooms;
using SuperMetroid.Core.Rooms.RoomObjects;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Tests.AssetExtraction;

public class RoomObjectVisualFileTests
{
    [Fact]
    public void GrappleBlockFramesAreInstalledFromTheirDrawListsAndRefusedWhenAListDisagrees()
    {
        // Bank 0x84 from 0xA4F9: one six-byte draw list a frame (one horizontal block, then the end word),
        // in the frames' table order.
        GrappleBlockDraw[] frames = [GrappleBlockDraw.Intact, GrappleBlockDraw.Rock, GrappleBlockDraw.Pieces, GrappleBlockDraw.Dust, GrappleBlockDraw.Blank];
        var cartridge = new TestCartridge(0x08);
        for (int frame = 0; frame < frames.Length; frame++)
            cartridge.Words(0x84, 0xA4F9 + frame * 6, 0x0001, (ushort)(0x8100 + frame * 0x11), 0x0000);
        string directory = Directory.CreateTempSubdirectory().FullName;
        try
        {
            RoomObjectGrappleBlockVisualFiles.Extract(cartridge.Bus(), directory);
            InstalledRoomObjectPictures pictures = RoomObjectGrappleBlockVisualFiles.Load(directory);

            RoomObjectFrameImage rock = pictures.Images.Image(GrappleBlockObjectDraws.Family.Of(GrappleBlockDraw.Rock));
            Assert.Equal(RoomLevelWordCodec.DecodeAppearance(0x8111), rock.At(Offset16<RoomBlocks>.Zero));

            // A list whose header asks for two blocks where the frame draws one is refused.
            cartridge.Words(0x84, 0xA4F9 + 3 * 6, 0x0002);
            Assert.Throws<InvalidDataException>(() => RoomObjectGrappleBlockVisualFiles.Extract(cartridge.Bus(), directory));
        }
        finally
        {
            Directory.Delete(directory, recursive: true);
        }
    }

    [Fact]
    public void FakeDeathStationAndSamusEaterFramesAreLaidOutOnCoresBlockShapes()
    {
        // Each family lays every frame's runs over Core's block shape as it is built, refusing runs
        // that miss a cell of the shape or write one outside it.
        Assert.Equal(8 + 12, RoomObjectMotherBrainFakeDeathVisualFiles.Family.Frames.Count);
        Assert.Equal(Enum.GetValues<StationDraw>().Length, RoomObjectStationVisualFiles.Family.Frames.Count);
        Assert.Equal(Enum.GetValues<SamusEaterDraw>().Length, RoomObjectSamusEaterVisualFiles.Family.Frames.Count);
    }

    [Fact]
    public void NoobTubeTourianAccessSporeSpawnCeilingAndBotwoonWallFramesAreReadAtTheirListedAddresses()
    {
        // Every frame's draw list is laid at its listed bank $84 address, run after run (header, zero
        // blocks, continuation), so a frame without an address, or one whose list overlaps the next, fails.
        RoomObjectFrameFamily<RoomObjectDraw>[] families =
        [
            RoomObjectNoobTubeVisualFiles.Family, RoomObjectTourianAccessVisualFiles.Family,
            RoomObjectSporeSpawnCeilingVisualFiles.Family, RoomObjectBotwoonWallVisualFiles.Family,
        ];
        TestCartridge cartridge = Laid(families.SelectMany(family => family.Frames).Select(frame => frame.Layout));

        string directory = Directory.CreateTempSubdirectory().FullName;
        try
        {
            RoomObjectNoobTubeVisualFiles.Extract(cartridge.Bus(), directory);
            RoomObjectTourianAccessVisualFiles.Extract(cartridge.Bus(), directory);
            RoomObjectSporeSpawnCeilingVisualFiles.Extract(cartridge.Bus(), directory);
            RoomObjectBotwoonWallVisualFiles.Extract(cartridge.Bus(), directory);
            Assert.Equal(5, RoomObjectNoobTubeVisualFiles.Load(directory).Images.All.Count);
        }
        finally
        {
            Directory.Delete(directory, recursive: true);
        }
    }

    [Fact]
    public void PhantoonDoorFramesAreReadFromTheListsOfTheirSizeBeforeTheSporeSpawnCeilings()
    {
        // The fight door's two columns fill the 24 bytes from $84:93EF and the restored door's one column
        // the 12 from $84:9407, up to the Spore Spawn ceiling's first list at $84:9413.
        TestCartridge cartridge = Laid(RoomObjectSporeSpawnCeilingVisualFiles.Family.Frames.Select(frame => frame.Layout)
            .Concat(RoomObjectPhantoonDoorVisualFiles.Family.Frames.Select(frame => frame.Layout)));

        string directory = Directory.CreateTempSubdirectory().FullName;
        try
        {
            RoomObjectSporeSpawnCeilingVisualFiles.Extract(cartridge.Bus(), directory);
            RoomObjectPhantoonDoorVisualFiles.Extract(cartridge.Bus(), directory);
            Assert.Equal(2, RoomObjectPhantoonDoorVisualFiles.Load(directory).Images.All.Count);
        }
        finally
        {
            Directory.Delete(directory, recursive: true);
        }
    }

    /// <summary>Each layout's draw list at its listed bank $84 address, run after run: header, blocks,
    /// continuation.</summary>
    internal static TestCartridge Laid(IEnumerable<RoomObjectFrameLayout> layouts)
    {
        var cartridge = new TestCartridge(0x08);
        foreach (RoomObjectFrameLayout layout in layouts)
        {
            int at = RoomObjectDrawAddressCodec.Of(layout.Draw);
            for (int run = 0; run < layout.Runs.Length; run++, at += 2)
            {
                RoomObjectDrawLists.Run shape = layout.Runs.Span[run];
                cartridge.Words(0x84, at, RoomObjectRunHeaderCodec.Encode(shape.Direction, shape.Count));
                at += 2 + shape.Count * 2;
                cartridge.Words(0x84, at, RoomObjectRunContinuationCodec.Encode(layout, run));
            }
        }

        return cartridge;
    }
}
