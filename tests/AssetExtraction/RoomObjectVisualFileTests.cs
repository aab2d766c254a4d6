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
}
