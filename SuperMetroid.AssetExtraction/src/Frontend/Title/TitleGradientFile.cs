using System.Collections.Immutable;
using System.Text.Json;
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Frontend.Title.Artwork;
using SuperMetroid.Core;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Frontend.Title;
using SuperMetroid.Core.Frontend.Title.Artwork;
using SuperMetroid.Core.Rendering;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.AssetExtraction.Frontend.Title;

/// <summary>
/// The title's backdrop as a supplementary document. It holds the sixteen
/// zoom variants of its gradient, one list of stops each.
/// </summary>
public static partial class TitleGradientFile
{
	/// <summary>The supplementary this file lands in.</summary>
	public const string FileName = "title-gradient.json";

	/// <summary>The only version there is, and every file that holds it.</summary>
	public const int Version = 5;

	/// <summary>
	/// The document as the importer composes with it. It has sixteen
	/// variants, each with its stops. The first stop is on line zero, and
	/// every later stop is below the one before it, on the screen.
	/// </summary>
	/// <exception cref="InvalidDataException">
	/// The JSON is invalid, the version or variant count is wrong, a variant
	/// has no stops, its lines are out of order, a colour does not parse, or
	/// a stop names no known blend.
	/// </exception>
	public static TitleGradientPresentation Read(Stream json)
	{
		TitleGradientDocument document;
		try { document = JsonAssetDocument.Read<TitleGradientDocument>(json, ArtworkJson.Options); }
		catch (JsonException ex) { throw new InvalidDataException("Invalid title gradient presentation JSON.", ex); }
		// Only this exact version loads. Any other version, a missing array or a different variant
		// count fails before any stop is read.
		if (document.Version != Version || document.Variants is null || document.Variants.Length != TitleGradientFormat.VariantCount)
			throw new InvalidDataException($"Title gradient requires version {Version} and {TitleGradientFormat.VariantCount} zoom variants.");
		ScreenGradient[] variants = new ScreenGradient[TitleGradientFormat.VariantCount];
		for (int i = 0; i < variants.Length; i++)
		{
			TitleGradientVariant variant = document.Variants[i];
			// A null variant is rejected here along with an empty one.
			if (variant?.Stops is not { Length: not 0 })
				throw new InvalidDataException($"Title gradient variant {i} must contain stops.");
			ImmutableArray<GradientStop>.Builder stops = ImmutableArray.CreateBuilder<GradientStop>(variant.Stops.Length);
			foreach (TitleGradientStop stop in variant.Stops)
			{
				// The colour is parsed before the line is checked, so a stop with both faults
				// reports its colour.
				RgbColor colour = InstalledColourText.ParseOnFadeScale(stop.Colour, $"Title gradient variant {i}, stop {stops.Count}");
				if (stops.Count == 0 ? stop.Line != 0 : stop.Line <= stops[^1].Line || stop.Line >= 224)
					throw new InvalidDataException($"Title gradient variant {i}, stop {stops.Count} must begin on line 0 or below the stop before it, on the screen.");
				stops.Add(new(stop.Line, colour, Blend(stop)));
			}

			// MoveToImmutable needs the count to equal the capacity. That holds because every stop
			// is either added or throws.
			variants[i] = new(stops.MoveToImmutable(), 224);
		}

		return new(variants, variants[0]);
	}

	/// <summary>
	/// The direction a stop's blend key names.
	/// </summary>
	/// <exception cref="InvalidDataException">
	/// <see cref="GradientBlendKeys.Installed"/> has no key of that name.
	/// </exception>
	private static GradientBlend Blend(TitleGradientStop stop)
	{
		// An unknown key throws instead of falling back to a default direction.
		if (!GradientBlendKeys.Installed.TryParse(stop.Blend, out GradientBlend blend))
			throw new InvalidDataException($"Title gradient stop at line {stop.Line} names blend '{stop.Blend}', which neither darkens the floor and the backdrop nor brightens them and the sprites.");
		return blend;
	}

	/// <summary>One stop as the document holds it: its line, its colour as text, and its blend's key.</summary>
	public static TitleGradientStop Author(GradientStop stop) => new()
	{
		Line = stop.Line,
		Colour = InstalledColourText.Format(stop.Colour),
		Blend = GradientBlendKeys.Installed.Of(Enum.IsDefined(stop.Blend)
			? stop.Blend
			: throw new InvalidDataException($"Title gradient stop blends in undefined way {stop.Blend}."))
	};

	/// <summary>Writes the document for the work to carry.</summary>
	public static void Write(Stream json, TitleGradientDocument document)
	{
		// The whole document is serialised in one buffer and written at the stream's current
		// position. The stream is not rewound.
		json.Write(JsonSerializer.SerializeToUtf8Bytes(document, AssetExtractionJson.Info<TitleGradientDocument>(ArtworkJson.Options)));
	}
}
