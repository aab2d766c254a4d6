/*
 * Turns a versioned JSON map sprite document and an indexed PNG into compiled sprite compositions
 * that all share one decoded sprite page. Read has Compile check the JSON and compile each frame
 * in the fixed frame order. It then re-encodes the PNG pixels as SNES planar tiles for that page.
 * Frame later finds a composition by id and builds a named SpriteFrame from it.
 */
using System.Collections.Immutable;
using System.Text.Json;
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.Core;
using SuperMetroid.Core.Frontend.Map;

namespace SuperMetroid.AssetExtraction.Frontend.Map;

/// <summary>Fixed 26-frame map sprite graphics and decoded native frame CHR.</summary>
public sealed partial class MapSpriteArtwork : Artwork.MapSpriteCompositions, IStateGraphNode
{
	private readonly Dictionary<MapSpriteId, SpriteComposition> frames;

	private MapSpriteArtwork(Dictionary<MapSpriteId, SpriteComposition> frames, SpriteArtwork page)
	{
		this.frames = frames;
		Page = page;
	}

	/// <summary>Shared decoded sprite page referenced by every frame.</summary>
	public SpriteArtwork Page { get; }
	/// <summary>
	/// The id is used for both the name lookup and the composition lookup, and Compile added one
	/// composition per id in FrameOrder.
	/// </summary>
	internal SpriteFrame Frame(MapSpriteId id)
	{
		string name = MapSpriteDefinitions.Names[id]!;
		return Ensure.Listed(frames, id).ToFrame(name, 0);
	}

	/// <summary>Reads the 26-frame named sprite map and indexed PNG CHR.</summary>
	public static MapSpriteArtwork Read(Stream json, Stream png)
	{
		Dictionary<MapSpriteId, SpriteComposition> frames = Compile(json);
		// The PNG is read against a 128 by 128 size, and its pixels become the tile data of the
		// page.
		IndexedPngImage chr = IndexedPng.Read(png, new(128, 128));
		return new(frames, new(
			new(SpriteArtworkKind.MenuObjects), [.. SnesPlanarTileEncoder.Encode(chr.Pixels.AsSpan(), chr.Size, 4)]));
	}

	private static Dictionary<MapSpriteId, SpriteComposition> Compile(Stream json)
	{
		MapSpriteDocument document;
		try
		{
			// JSON parse errors are rethrown as InvalidDataException, so callers catch one
			// exception type for any bad content.
			document = JsonAssetDocument.Read<MapSpriteDocument>(json, ArtworkJson.Options);
		}
		catch (JsonException exception)
		{
			throw new InvalidDataException("Invalid map sprite JSON.", exception);
		}
		// The count check only rejects documents whose number of entries is wrong; the loop below
		// still looks up each expected name.
		if (document.Version != 1 || document.Frames is null || document.Frames.Count != 26)
		{
			throw new InvalidDataException("Map sprite content requires version 1 and all 26 named frames.");
		}
		Dictionary<MapSpriteId, SpriteComposition> compositions = [];
		foreach (MapSpriteId id in Artwork.MapSpriteFormat.FrameOrder)
		{
			string name = MapSpriteDefinitions.Names[id]!;
			// If any frame name is missing, maps to null, or has more than 128 parts, the whole
			// document is rejected.
			if (!document.Frames.TryGetValue(name, out SpriteVisualPart[]? parts) || parts is null || parts.Length > 128)
			{
				throw new InvalidDataException($"Map sprite {name} requires an ordered array of at most 128 parts.");
			}
			// Dictionary.Add throws if FrameOrder repeats an id, so each id gets exactly one
			// composition.
			compositions.Add(id, Menus.MenuSpriteCompiler.Compile(parts, name));
		}
		return compositions;
	}

	/// <summary>Ordered source frame metadata.</summary>
	public static IEnumerable<MapSpriteFrameName> FrameNames => Artwork.MapSpriteFormat.FrameOrder
		.Select(id => new MapSpriteFrameName(id, MapSpriteDefinitions.Names[id]!));
	/// <summary>Frame names in source frame order.</summary>
	public static IEnumerable<string> SheetFrames => FrameNames.Select(frame => frame.Name);
}
/// <summary>Versioned named map sprite description.</summary>
public sealed partial record MapSpriteDocument
{
	/// <summary>Supported document format version.</summary>
	public required int Version { get; init; }
	/// <summary>Ordered parts keyed by frame name.</summary>
	public required Dictionary<string, SpriteVisualPart[]> Frames { get; init; }
}
