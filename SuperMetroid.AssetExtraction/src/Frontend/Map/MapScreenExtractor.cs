/*
 * Reads map-screen tilemaps and tile graphics from the SNES address space and packages them as
 * named output files. Each 1024-word tilemap goes through the local Add, which decodes every word
 * into a presentation cell and stores it in the shared pages dictionary under the page's name.
 * Only after all pages are added is the dictionary serialized as map-screens.json, next to two PNG
 * tile sheets.
 */
using System;
using System.Buffers.Binary;
using System.Collections.Generic;
using System.IO;
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Cartridge;
using SuperMetroid.AssetExtraction.Frontend.Map.Artwork;
using SuperMetroid.AssetExtraction.Progression;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.AssetExtraction.Frontend.Map;

/// <summary>Extracts the world-map and room-frame pages, plus the two world-map tile sheets.</summary>
public static partial class MapScreenExtractor
{
	/// <summary>First word of the twelve-word area-name label on each room frame page.</summary>
	private const int RoomLabelFirstWord = 170;

	public static Dictionary<string, byte[]> Extract(ISnesAddressSpace bus)
	{
		Dictionary<string, MapPresentationCell[]> pages = [];
		Add(MapScreenDefinitions.WorldForeground, RomDataReader.ReadFixedBank(
			bus, 0x81b71a, 32 * 64), columns: 16);
		// Each of the six save indices maps to an area and yields a background page and a
		// room-frame page.
		for (int save = 0; save < 6; save++)
		{
			AreaId area = AreaNumberCodec.At(save);
			Add(MapScreenDefinitions.WorldBackground(area), RomDataReader.ReadFixedBank(
				bus, 0x81bf1a + save * 2048, 32 * 64), columns: 16);
			// The frame is built in layers: 800 ROM words, a fill word up to word 1023, then 160
			// more ROM words over words 800–959. Only words 960–1023 keep the fill.
			byte[] frame = new byte[32 * 64];
			RomDataReader.ReadFixedBank(bus, 0xb6e000, 0x640).CopyTo(frame, 0);
			for (int word = 800; word < 0x400; word++) BinaryPrimitives.WriteUInt16LittleEndian(
				frame.AsSpan(word * 2), 0x2801);
			RomDataReader.ReadFixedBank(bus, 0x81b14d, 320).CopyTo(frame, 0x640);
			// Pointer into bank 0x82; the twelve label words at pointer + index*2 overwrite frame
			// words 170–181, with bit 0x1000 masked off.
			int environmentPage = RomDataReader.ReadWordFixedBank(bus, 0x82965f + save * 2);
			for (int index = 0; index < 12; index++)
				BinaryPrimitives.WriteUInt16LittleEndian(
					frame.AsSpan((RoomLabelFirstWord + index) * 2),
					(ushort)(RomDataReader.ReadWordFixedBank(
						bus, 0x820000 | (environmentPage + index * 2)) & 0xefff));
			Add(MapScreenDefinitions.RoomFrame(area), frame, columns: 32);
		}
		using MemoryStream world = new();
		// Every page must already be added here; a page name seen twice makes pages.Add throw.
		MapScreenPresentation.Write(world, new MapScreenDocument { Version = 1, Pages = pages });
		return new()
		{
			["map-screens.json"] = world.ToArray(),
			["world-map-foreground.png"] = PlanarPng(0x8e8000, 0x5600, 4),
			["world-map-background.png"] = PlanarPng(0x8ed800, 3 * 8 * 64, 2)
		};
		void Add(MapScreenPageId page, byte[] bytes, int columns)
		{
			MapPresentationCell[] cells = new MapPresentationCell[1024];
			for (int cell = 0; cell < cells.Length; cell++)
			{
				MapTileWord tile = new MapTileWord(BinaryPrimitives.ReadUInt16LittleEndian(
					bytes.AsSpan(cell * 2)));
				cells[cell] = MapPresentationCell.Of(new BackgroundTile(tile.CharacterIndex,
					tile.PaletteIndex, tile.Mirroring.HasFlag(PictureFlip.HorizontalFlip),
					tile.Mirroring.HasFlag(PictureFlip.VerticalFlip), tile.HasPriority), columns);
			}
			pages.Add(page.Name, cells);
		}
		byte[] PlanarPng(int address, int count, int bitsPerPixel)
		{
			// For example, 0x5600 bytes at 4 bits per pixel (32 bytes per tile) give 688 tiles,
			// and the palette has 1 << bitsPerPixel entries.
			byte[] pixels = SnesGraphics.DecodePlanarTiles(RomDataReader.ReadFixedBank(bus, address, count),
				bitsPerPixel, 16, out Extent16<ImagePixels> size);
			using MemoryStream stream = new();
			IndexedPng.Write(stream, size, pixels, SnesGraphics.DiagnosticPalette(1 << bitsPerPixel));
			return stream.ToArray();
		}
	}
}
