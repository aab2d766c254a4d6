/*
 * Reads map sprite data from the cartridge and writes it as two files: a JSON document of each
 * named frame's parts and a PNG of decoded CHR with a diagnostic palette. Version 1 and frames
 * keyed by name match what MapSpriteArtwork.Read expects.
 */
using System.IO.Compression;
using System.Text.Json;
using SuperMetroid.AssetExtraction.Cartridge;
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.CartridgeTables;
using SuperMetroid.Core.Frontend.Map;

namespace SuperMetroid.AssetExtraction.Frontend.Map;

/// <summary>Extracts named map sprites and decoded native CHR.</summary>
public static partial class MapSpriteExtractor
{
	static readonly JsonSerializerOptions CamelCaseIndentedJson = new()
	{
		PropertyNamingPolicy = JsonNamingPolicy.CamelCase,
		WriteIndented = true
	};
	/// <summary>Extracts 26 named sprites and CHR as an indexed PNG.</summary>
	public static Dictionary<string, byte[]> Extract(ISnesAddressSpace bus)
	{
		// Extraction stops unless the word stored at this fixed-bank address equals the expected
		// world-title spritemap word.
		if (RomDataReader.ReadWordFixedBank(bus, 0x82C749)
			!= MapSpriteOrdinals.Spritemaps.Word(MapSpriteId.WorldTitle))
		{
			throw new InvalidDataException("Unexpected native world-title sprite binding.");
		}
		Dictionary<string, SpriteVisualPart[]> frames = [];
		foreach (MapSpriteFrameName frame in MapSpriteArtwork.FrameNames)
		{
			frames.Add(frame.Name, MenuSpriteExtractor.Read(bus, MapSpriteOrdinals.Spritemaps.Word(frame.Id)));
		}
		// Reads 0x2000 bytes from bank address 0xB6C000 and decodes them as planar tiles; the out
		// size is used to write the PNG.
		byte[] chr = SnesGraphics.DecodePlanarTiles(
			RomDataReader.ReadFixedBank(bus, 0xB6C000, 0x2000), 4, 16, out Core.Spatial.Extent16<Core.Spatial.ImagePixels> size);
		using MemoryStream image = new();
		IndexedPng.Write(image, size, chr, SnesGraphics.DiagnosticPalette(16));
		byte[] document = JsonSerializer.SerializeToUtf8Bytes(
			new MapSpriteDocument { Version = 1, Frames = frames },
			AssetExtractionJson.Info<MapSpriteDocument>(CamelCaseIndentedJson));
		byte[] linear = image.ToArray();
		// The keys are the output file names.
		return new() { ["map-sprites.json"] = document, ["map-objects.png"] = linear };
	}
}
