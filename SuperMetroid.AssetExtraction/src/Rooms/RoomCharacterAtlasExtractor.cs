/*
 * Reads each room character tileset from a cartridge and turns it into a PNG image, keyed by file
 * name. Extract reads the tileset source-address map once. The local Emit function then fetches
 * the bytes for one sheet, checks the tile count, decodes the 4bpp planar tiles into an image and
 * writes it as an indexed PNG with a 16-colour diagnostic palette into the shared dictionary. The
 * Ceres sheet is emitted first, then one sheet per distinct character set, then the statue ghost.
 */
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Cartridge;
using SuperMetroid.AssetExtraction.Rooms.Artwork;
using SuperMetroid.Core;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.AssetExtraction.Rooms;

/// <summary>Reads the per-room backgrounds' <i>own</i> character tilesets out of a cartridge and renders each
/// one as a diagnostic-palette PNG.</summary>
public static partial class RoomCharacterAtlasExtractor {
    public static IReadOnlyDictionary<string, byte[]> Extract(ISnesAddressSpace bus) {
        Ensure.NotNull(bus, nameof(bus));
        Dictionary<string, byte[]> files = [];
        RoomTilesetSourceMap map = RoomTilesetSources.Read(bus);

        Emit("room-characters-cre.png", RoomTilesetSourceDefinitions.CreCharacters);
        foreach (TilesetDefinition tileset in RoomTilesets.All) {
            RoomCharacterSet set = tileset.Characters;
            string file = RoomCharacterSheetFiles.FileName(set);
            // Several tilesets can share one character set and so one file name; skipping repeats
            // keeps files.Add from throwing on a duplicate key.
            if (!files.ContainsKey(file)) {
                Emit(file, map.Characters[set]);
            }
        }
        // The Tourian statue ghost is not compressed: it is a verbatim fixed range of 1536 bytes.
        Emit(RoomCharacterSheetFiles.FileName(RoomCharacterSet.TourianStatueGhost), map.Characters[RoomCharacterSet.TourianStatueGhost], compressed: false);

        void Emit(string fileName, SnesAddress sourceAddress, bool compressed = true) {
            byte[] native = compressed
                ? RomDataReader.Decompress(bus, sourceAddress, 32768, 4194304)
                : RomDataReader.ReadFixedBank(bus, sourceAddress, 1536);
            RoomCharacterAtlasFormat.ValidateTileCount(native.Length);
            // The arguments 4 and 32 give the 4bpp depth and the 32-tile row width that
            // RoomCharacterAtlasPng.Read expects when it rebuilds the bytes.
            byte[] pixels = SnesGraphics.DecodePlanarTiles(native, 4, 32, out Extent16<ImagePixels> size);
            using MemoryStream strip = new();
            IndexedPng.Write(strip, size, pixels, SnesGraphics.DiagnosticPalette(16));
            files.Add(fileName, strip.ToArray());
        }
        return files;
    }
}
