/*
 * Defines the reserve tank artwork document (version, palette, six screen anchors, named sprite
 * frames) and a smaller layout document that keeps only the version and anchors. Extract parses
 * artwork JSON and writes a layout document from its anchors. Read parses layout JSON, checks the
 * version, validates the anchors and wraps them in a presentation. Both paths read JSON with
 * ArtworkJson.Options.
 */
using System.Text.Json;
using SuperMetroid.Core;
using SuperMetroid.Core.Spatial;
using SuperMetroid.AssetExtraction.Artwork;

namespace SuperMetroid.AssetExtraction.Frontend.Pause.Artwork;

[StateGraph]
public sealed partial record class PauseReserveTankDocument
{
	public required int Version { get; init; }
	public required int Palette { get; init; }
	public required Offset16<ScreenPixels>[] Anchors { get; init; }
	public required Dictionary<string, SpriteVisualPart[]> Frames { get; init; }
}

[StateGraph]
public static partial class PauseReserveTankFormat
{
	public const int Version = 1;
	public const string FileName = "pause-reserve-tanks.json";
	public const string ArtworkFileName = "pause-reserve-tank-artwork.json";
	public const int Palette = 3;
	internal const int PartialMapEntries = 16;
}

[StateGraph]
public sealed partial record class PauseReserveTankLayoutDocument
{
	public required int Version { get; init; }
	public required Offset16<ScreenPixels>[] Anchors { get; init; }
}

[StateGraph]
public static partial class PauseReserveTankLayoutFile
{
	public const int Version = 1;
	internal static byte[] Extract(byte[] artwork)
	{
		var source = JsonAssetDocument.Read<PauseReserveTankDocument>(artwork, ArtworkJson.Options);
		// Palette and Frames are dropped, the layout's own Version is written, and the anchors are
		// copied unchecked.
		return JsonSerializer.SerializeToUtf8Bytes(
			new PauseReserveTankLayoutDocument { Version = Version, Anchors = source.Anchors },
			AssetExtractionJson.Info<PauseReserveTankLayoutDocument>(ArtworkJson.Options));
	}

	public static Core.Frontend.Pause.Artwork.PauseReserveTankPresentation Read(Stream json)
	{
		PauseReserveTankLayoutDocument? document;
		// JSON syntax or shape errors surface as InvalidDataException, the same type thrown by the
		// version and anchor checks below.
		try { document = JsonAssetDocument.Read<PauseReserveTankLayoutDocument>(json, ArtworkJson.Options); }
		catch (JsonException exception) { throw new InvalidDataException("Invalid reserve tank layout JSON.", exception); }
		// Only an exact match passes, so a version 2 file is rejected.
		if (document.Version != Version)
		{
			throw new InvalidDataException($"Reserve tank layout requires version {Version}.");
		}
		return new Core.Frontend.Pause.Artwork.PauseReserveTankPresentation(Anchors(document.Anchors));
	}

	internal static Offset16<ScreenPixels>[] Anchors(Offset16<ScreenPixels>[]? anchors)
	{
		// A null array and any count other than six, such as five, both throw.
		if (anchors == null || anchors.Length != 6)
		{
			throw new InvalidDataException("Reserve tanks require six anchors.");
		}
		foreach (var anchor in anchors)
		{
			// Bounds are inclusive: (255, 223) passes, while (256, 10) or (0, -1) throws. The same
			// array instance is returned.
			if (anchor.X is < 0 or > 255 || anchor.Y is < 0 or > 223)
			{
				throw new InvalidDataException("Reserve tank anchor requires screen coordinates X=0..255/Y=0..223.");
			}
		}
		return anchors;
	}
}
