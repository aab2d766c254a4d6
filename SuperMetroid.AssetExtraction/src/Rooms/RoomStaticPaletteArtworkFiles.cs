using System.Collections.Immutable;
using System.Text.Json;
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Cartridge;
using SuperMetroid.AssetExtraction.Installation;
using SuperMetroid.AssetExtraction.Video;
using SuperMetroid.Core;
using SuperMetroid.Core.Rooms.LevelData;

namespace SuperMetroid.AssetExtraction.Rooms;

/// <summary>
/// Installs each room palette set, expanded from its compressed stream, as its 128 colours, and
/// reads them back as <see cref="RoomStaticPalettes"/>.
/// </summary>
public static partial class RoomStaticPaletteArtworkFiles
{
    /// <summary>One installed palette set: its version and colours.</summary>
    public sealed record Document(int Version, PaletteRgb5[] Colours);

    public static void Extract(ISnesAddressSpace bus, string directory)
    {
        Ensure.NotNull(bus, nameof(bus));
        string data = ImportDataDirectory.Of(directory);
        Directory.CreateDirectory(data);
        RoomTilesetSourceMap map = RoomTilesetSources.Read(bus);
        foreach (RoomPaletteSet set in RoomTilesets.All.Select(tileset => tileset.Palette).Distinct())
        {
            byte[] words = RomDataReader.Decompress(bus, map.Palettes[set], RoomStaticPaletteFormat.ByteCount, 0x40_0000);
            if (words.Length != RoomStaticPaletteFormat.ByteCount)
                throw new InvalidDataException($"Room palette {set} expands to {words.Length} bytes, not {RoomStaticPaletteFormat.ByteCount}.");
            PaletteRgb5[] colours = [.. Enumerable.Range(0, RoomStaticPaletteFormat.ColorCount)
                .Select(colour => PaletteRgb5.From(ColourWordCodec.FromWordIgnoringTopBit(LittleEndianBytes.Word(words[colour * 2], words[colour * 2 + 1]))))];
            File.WriteAllBytes(Path.Combine(data, RoomStaticPaletteFormat.FileName(set)), JsonSerializer.SerializeToUtf8Bytes(
                new Document(RoomStaticPaletteFormat.Version, colours), AssetExtractionJson.Info<Document>(ArtworkJson.Options)));
        }
    }

    internal static RoomStaticPalettes LoadForImport(string importData)
    {
        ArgumentException.ThrowIfNullOrWhiteSpace(importData);
        var palettes = new Dictionary<RoomPaletteSet, RoomStaticPalette>();
        foreach (RoomPaletteSet set in RoomTilesets.All.Select(tileset => tileset.Palette).Distinct())
        {
            string path = Path.Combine(importData, RoomStaticPaletteFormat.FileName(set));
            var document = JsonAssetDocument.Read<Document>(new MemoryStream(File.ReadAllBytes(path), false), ArtworkJson.Options, "room palette " + path);
            if (document.Version != RoomStaticPaletteFormat.Version || document.Colours is not { Length: RoomStaticPaletteFormat.ColorCount }
                || document.Colours.Any(colour => colour is null || (uint)colour.Red > 31 || (uint)colour.Green > 31 || (uint)colour.Blue > 31))
                throw new InvalidDataException($"Room palette {path} requires {RoomStaticPaletteFormat.ColorCount} RGB5 colours at the supported version.");
            palettes.Add(set, new RoomStaticPalette([.. document.Colours.Select(colour => colour.ToRgbColor())]));
        }

        return new RoomStaticPalettes(palettes);
    }
}
