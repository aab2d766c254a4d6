using System.IO;
using System.Linq;
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Bosses.MotherBrain.Artwork;
using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Bosses.MotherBrain;

/// <summary>Archives displayed Baby restoration and fade frames.</summary>
public static partial class BabyMetroidCutsceneColorFile
{
	/// <summary>Compiles the supported color file.</summary>
	/// <param name="json">Archived color bytes.</param>
	/// <returns>Native-length restoration and fade colors.</returns>
	public static BabyMetroidCutsceneColorCatalog Read(
		Stream json)
	{
		Ensure.NotNull(json, nameof(json));
		var document =
			JsonAssetDocument.Read<BabyMetroidCutsceneColorDocument>(
				json,
				ArtworkJson.Options,
				"cutscene Baby color");
		// Only version 1 is accepted. Write stamps whatever version the document carries.
		if (document.Version != 1)
		{
			throw new InvalidDataException(
				"Cutscene Baby colors require the supported version.");
		}

		// The property pattern rejects a null Fade as well as any length other than six, so later
		// code can index all six frames.
		if (document.Fade is not { Length: 6 })
		{
			throw new InvalidDataException(
				"Cutscene Baby fade requires six displayed frames.");
		}

		// The initial row must hold 15 colours and each fade frame 14. Error labels count fade
		// frames from 1, so the first frame reads "fade frame 1".
		return new BabyMetroidCutsceneColorCatalog(
			Compile(document.Initial, 15, "initial"),
			document.Fade
				.Select(
					(frame, index) => Compile(
						frame,
						14,
						$"fade frame {index + 1}"))
				.ToArray());
	}

	/// <summary>The file the colours are installed under.</summary>
	public const string FileName = "baby-metroid-cutscene-colors.json";

	/// <summary>Reads the arrival row and the six fade frames out of the cartridge.</summary>
	public static byte[] Extract(Cartridge.ISnesAddressSpace bus) => Write(new BabyMetroidCutsceneColorDocument(
		1,
		Cartridge.CartridgePaletteImporter.ReadRgb5(bus, CartridgeTables.MotherBrainSourceDefinitions.BabyMetroid.InitialColors,
			BabyMetroidCutsceneColorCatalog.InitialColorCount),
		[.. Enumerable.Range(0, BabyMetroidCutsceneColorCatalog.FadeFrameCount).Select(step =>
			Cartridge.CartridgePaletteImporter.ReadRgb5(bus, CartridgeTables.MotherBrainSourceDefinitions.BabyMetroid.FadeColors(step),
				BabyMetroidCutsceneColorCatalog.FadeColorCount))]));

	/// <summary>Archives one exact color document.</summary>
	/// <param name="document">Finite backing document.</param>
	/// <returns>UTF-8 bytes.</returns>
	public static byte[] Write(
		BabyMetroidCutsceneColorDocument document) =>
		System.Text.Json.JsonSerializer.SerializeToUtf8Bytes(
			document,
			AssetExtractionJson.Info<BabyMetroidCutsceneColorDocument>(
				ArtworkJson.Options));

	private static Core.Assets.RgbColor[] Compile(
		PaletteRgb5[] source,
		int required,
		string name) =>
		Rgb5Rows.Compile(
			source,
			required,
			"Cutscene Baby " + name);
}
