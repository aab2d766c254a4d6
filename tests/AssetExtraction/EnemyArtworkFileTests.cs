/*
 * Round-trips enemy and boss artwork through its installed formats. Colour words written into a
 * TestCartridge are extracted and read back, Crocomire's melting tilemaps are written and then
 * loaded, and an extended frame document is serialized to JSON and loaded. Each test builds its
 * input, passes it through the write or extract side and then the matching reader, and compares
 * the result with the values it started from. One case also expects a tilemap one cell short to be
 * refused.
 */
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Bosses.Ridley;
using SuperMetroid.AssetExtraction.Enemies;
using SuperMetroid.AssetExtraction.Rooms.Artwork;
using SuperMetroid.AssetExtraction.Video;
using SuperMetroid.AssetExtraction.World.Artwork;
using SuperMetroid.Core.Bosses.Crocomire.Artwork;

namespace SuperMetroid.Tests.AssetExtraction;

public class EnemyArtworkFileTests
{
    [Fact]
    public void CeresRidleyZoomColoursAreInstalledFromTheCartridgeAndReadBack()
    {
        // Nine rows 0x20 bytes apart; each row's sixteenth word is not a zoom colour.
        var cartridge = new TestCartridge(0x30);
        // Colour n of row r is (r*16+n)*0x0421 kept below 0x8000, so each of the 144 words
        // differs. Colour 3 also gets the top bit: row 0 gives 0x0C63 | 0x8000 = 0x8C63, and the
        // decoder below must drop that bit.
        ushort[][] rows = [.. Enumerable.Range(0, 9).Select(row =>
            Enumerable.Range(0, 16).Select(colour => (ushort)((row * 16 + colour) * 0x0421 % 0x8000 | (colour == 3 ? 0x8000 : 0))).ToArray())];
        for (int row = 0; row < rows.Length; row++)
            cartridge.Words(0xA6, 0xB107 + row * 0x20, rows[row]);

        byte[] installed = CeresRidleyMode7ColorExtractor.Extract(cartridge.Bus());
        var catalog = CeresRidleyMode7ColorFile.Read(new MemoryStream(installed, writable: false));

        for (int row = 0; row < rows.Length; row++)
            for (int colour = 0; colour < 15; colour++)
                Assert.Equal(ColourWordCodec.FromWordIgnoringTopBit(rows[row][colour]), catalog.Resolve(row, colour));
    }

    [Fact]
    public void CrocomireMeltTilemapsLoadBackAndMustHoldEveryCell()
    {
        // Cell 45 gives palette 45%8 = 5, priority because 45%3 == 0, no X flip because 45 is odd,
        // and Y flip because 45%5 == 0, which is the tile asserted below.
        CrocomireMeltingTilemapCell Cell(int index) => new()
        {
            TileIndex = index, Palette = index % 8, Priority = index % 3 == 0, FlipX = index % 2 == 0, FlipY = index % 5 == 0,
        };
        byte[] Tilemap(int cells) => CrocomireMeltingArtwork.WriteTilemap(new CrocomireMeltingTilemapDocument
        {
            Version = CrocomireMeltingArtworkFormat.TilemapVersion,
            Cells = [.. Enumerable.Range(0, cells).Select(Cell)],
        });
        // Both atlases are zero-filled at the byte counts the format declares, so only the tilemap
        // streams differ between the two loads.
        var flesh = new RoomCharacterAtlas(new byte[CrocomireMeltingArtworkFormat.FleshByteCount]);
        var skull = new RoomCharacterAtlas(new byte[CrocomireMeltingArtworkFormat.BareSkullByteCount]);

        var melting = CrocomireMeltingArtwork.Load(flesh, skull, new MemoryStream(Tilemap(256)), new MemoryStream(Tilemap(256)));
        BackgroundTile tile = melting.Tilemap(CrocomireMeltingIllustration.BareSkull)[45];
        Assert.Equal(new BackgroundTile(45, 5, FlipHorizontally: false, FlipVertically: true, HighPriority: true), tile);

        // A second tilemap of 255 cells instead of 256 makes Load throw InvalidDataException.
        Assert.Throws<InvalidDataException>(() =>
            CrocomireMeltingArtwork.Load(flesh, skull, new MemoryStream(Tilemap(256)), new MemoryStream(Tilemap(255))));
    }

    [Fact]
    public void ExtendedCompositionsHoldAsManyComponentsAsTheirRunDeclares()
    {
        // The Mother Brain body's run declares a bound of 10 components.
        var body = EnemyExtendedFrameDefinitions.FramesOf(EnemyExtendedFrameFamily.MotherBrainBody).First();
        var document = new EnemyExtendedFrameDocument
        {
            Version = EnemyExtendedFrameSchema.Revision,
            Frames = EnemyExtendedFrameDefinitions.Frames.ToDictionary(frame => frame.Name, frame => frame == body
                ? [.. Enumerable.Range(0, 10).Select(_ => new EnemyExtendedVisualComponent { OffsetX = 0, OffsetY = 0, Parts = [] })]
                : Array.Empty<EnemyExtendedVisualComponent>()),
            DisplayFrames = EnemyExtendedFrameDefinitions.Frames.ToDictionary(frame => frame.Name, frame => frame.Name),
        };
        // The document is serialized with a camelCase naming policy, and the resulting stream is
        // what Load reads as JSON.
        var json = new MemoryStream(System.Text.Json.JsonSerializer.SerializeToUtf8Bytes(document,
            new System.Text.Json.JsonSerializerOptions { PropertyNamingPolicy = System.Text.Json.JsonNamingPolicy.CamelCase }));

        // TryGetDisplay finds the body frame through its display mapping and must yield all ten
        // components.
        Assert.True(EnemyExtendedFrameDocuments.Load(json).TryGetDisplay(body.Frame, out ReadOnlyMemory<EnemyExtendedDrawComponent> components));
        Assert.Equal(10, components.Length);
    }
}
