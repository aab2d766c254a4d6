/*
 * Converts Tourian statue color JSON into runtime palettes, and serializes documents back to
 * indented UTF-8 JSON. Read deserializes the document with the shared Options and rejects any
 * version but the supported one. It then compiles the base, statue and grey arrays through
 * Compile, and builds one eye glow band per statue. Write uses the same Options, so property names
 * match what Read expects.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using SuperMetroid.Core.Areas.Tourian;
using SuperMetroid.AssetExtraction.Areas.Tourian.Artwork;
using SuperMetroid.AssetExtraction.Artwork;

namespace SuperMetroid.AssetExtraction;

/// <summary>Reads and writes the versioned editor format for Tourian's statue palettes.</summary>
public static partial class TourianStatueColorFile
{
	/// <summary>
	/// Camel-case names and a ban on unmapped members make an unknown or misspelled property fail
	/// the read instead of being ignored.
	/// </summary>
	private static readonly JsonSerializerOptions Options = new()
	{
		PropertyNamingPolicy = JsonNamingPolicy.CamelCase,
		UnmappedMemberHandling = System.Text.Json.Serialization.JsonUnmappedMemberHandling.Disallow,
		WriteIndented = true,
	};

	public static TourianStatuePalettes Read(Stream json)
	{
		var document = JsonAssetDocument.Read<TourianStatueColorDocument>(json, Options, "Tourian statue color");
		if (document.Version != TourianStatueColorFormat.Version)
			throw new InvalidDataException("Tourian statue colors require the supported version.");
		var eye = document.Eye;
		var statues = new List<TourianStatue>();
		// The statue list comes from the keys of the eye glow definitions, so those keys set which
		// entries are looked up in Eye.
		statues.AddRange(TourianStatueColorDefinitions.EyeGlows.Keys);
		// Each statue's ToString name is used as the key into the Eye dictionary.
		var glows = Rgb5Rows.CompileKeyed(eye, statues, statue => statue.ToString(), TourianStatueColorDefinitions.EyeColorCount, "Tourian statue eye glow");
		return new TourianStatuePalettes(new TourianStatuePalettes.PaletteBand(Compile(document.Base, TourianStatueColorFormat.BaseColorCount, "base")),
			new TourianStatuePalettes.PaletteBand(Compile(document.Statue, TourianStatueColorFormat.StatueColorCount, "statue")),
			glows.ToDictionary(glow => glow.Key, glow => new TourianStatuePalettes.PaletteBand(glow.Value)),
			new TourianStatuePalettes.PaletteBand(Compile(document.Grey, TourianStatueColorDefinitions.GreyColorCount, "grey")));
	}

	public static byte[] Write(TourianStatueColorDocument document) => JsonSerializer.SerializeToUtf8Bytes(document, AssetExtractionJson.Info<TourianStatueColorDocument>(Options));

	private static SuperMetroid.Core.Assets.RgbColor[] Compile(PaletteRgb5[] colors, int count, string label)
	{
		// A null or wrong-length array fails before any color is read.
		if (colors is null || colors.Length != count)
			throw new InvalidDataException($"Tourian statue {label} requires {count} colors.");
		var compiled = new SuperMetroid.Core.Assets.RgbColor[count];
		for (var index = 0; index < compiled.Length; index++)
		{
			var color = colors[index];
			// The uint cast turns a negative channel into a huge value, so a single check against
			// 31 rejects both ends: -1 becomes 4294967295.
			if (color is null || (uint)color.Red > 31 || (uint)color.Green > 31 || (uint)color.Blue > 31)
				throw new InvalidDataException($"Tourian statue {label} color {index} requires RGB5 channels.");
			compiled[index] = color.ToRgbColor();
		}
		return compiled;
	}
}

/// <summary>Persists Tourian statue color data as author-editable 15-bit RGB sequences.</summary>
public sealed partial record TourianStatueColorDocument
{
	public required int Version { get; init; }
	public required PaletteRgb5[] Base { get; init; }
	public required PaletteRgb5[] Statue { get; init; }
	/// <summary>Eye glow colors keyed by each statue's editor-facing name.</summary>
	public required Dictionary<string, PaletteRgb5[]> Eye { get; init; }
	public required PaletteRgb5[] Grey { get; init; }
}
