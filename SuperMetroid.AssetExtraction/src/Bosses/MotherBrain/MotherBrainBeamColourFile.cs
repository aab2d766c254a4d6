using System.IO;
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.Core;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Bosses.MotherBrain.Artwork;
using System.Linq;
using System.Text.Json;

namespace SuperMetroid.AssetExtraction.Bosses.MotherBrain;

/// <summary>Archives finite installed Mother Brain beam colors.</summary>
public static partial class MotherBrainBeamColourFile
{
	/// <summary>The bosses archive writes beam colours under this name.</summary>
	public const string FileName = "mother-brain-beam-colours.json";

	/// <summary>
	/// Write always stamps this version and Read rejects any other, so changing it makes files
	/// already written unreadable.
	/// </summary>
	internal const int Version = 2;

	/// <summary>Writes installed color text.</summary>
	/// <param name="colours">Initial and cycle colours.</param>
	/// <returns>UTF-8 bytes.</returns>
	public static byte[] Write(
		MotherBrainRainbowBeamColours colours)
	{
		Ensure.NotNull(colours, nameof(colours));
		return JsonSerializer.SerializeToUtf8Bytes(
			new MotherBrainBeamColourDocument
				{
				Version = Version,
				First = InstalledColourText.Format(
					colours.BeamInitialColor),
				Cycle = colours.BeamCycle
					.Select(InstalledColourText.Format)
					.ToArray(),
				},
			AssetExtractionJson.Info<MotherBrainBeamColourDocument>(
				ArtworkJson.Options));
	}

	/// <summary>Compiles a supported Mother Brain beam colour file.</summary>
	/// <param name="json">Archived JSON.</param>
	/// <returns>Immutable colour presentation data.</returns>
	public static MotherBrainRainbowBeamColours Read(
		Stream json)
	{
		Ensure.NotNull(json, nameof(json));
		var document = JsonAssetDocument.Read<MotherBrainBeamColourDocument>(
			json,
			ArtworkJson.Options,
			"Mother Brain beam colours");
		// This check comes before any colour is parsed, so a file in another format fails on its
		// version rather than on its contents.
		if (document.Version != Version)
		{
			throw new InvalidDataException(
				$"Mother Brain beam colours require version {Version}.");
		}
		var cycle = document.Cycle;
		// A null or empty cycle is rejected here. The required modifier only ensures the property
		// is present in the JSON, not that it holds colours.
		if (cycle is not { Length: > 0 })
		{
			throw new InvalidDataException(
				"Mother Brain beam colours require at least one cycle colour.");
		}
		// Error labels count cycle colours from 0, so the first one reads "Mother Brain's cycle 0
		// beam colour".
		return new MotherBrainRainbowBeamColours(
			Compile(document.First, "first"),
			cycle.Select(
					(colour, index) => Compile(
						colour,
						"cycle " + index))
				.ToArray());
	}

	private static RgbColor Compile(
		string colour,
		string name) =>
		InstalledColourText.ParseOnFadeScale(
			colour,
			"Mother Brain's " + name + " beam colour");
}
