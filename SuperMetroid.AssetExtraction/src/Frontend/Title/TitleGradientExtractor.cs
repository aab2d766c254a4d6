/*
 * Builds the title gradient document by decoding one gradient for each zoom variant from the
 * cartridge and serialising all the variants to JSON bytes.
 */
using SuperMetroid.AssetExtraction.Cartridge;
using SuperMetroid.AssetExtraction.Frontend.Title.Artwork;
using SuperMetroid.Core;
using SuperMetroid.Core.Frontend.Title.Artwork;

namespace SuperMetroid.AssetExtraction.Frontend.Title;

internal static partial class TitleGradientExtractor
{
	public static byte[] Extract(ISnesAddressSpace bus)
	{
		Ensure.NotNull(bus, nameof(bus));
		TitleGradientVariant[] variants = new TitleGradientVariant[TitleGradientFormat.VariantCount];
		// Variant i decodes at zoom i times the range width, and the checked cast throws
		// OverflowException if that exceeds a ushort.
		for (int i = 0; i < variants.Length; i++)
			variants[i] = new() { Stops = [.. TitleGradientDecoder.Decode(bus, checked((ushort)(i * TitleGradientFormat.ZoomRangeWidth.TwoHundredFiftySixths))).Stops.Select(TitleGradientFile.Author)] };
		using MemoryStream json = new();
		TitleGradientFile.Write(json, new() { Version = TitleGradientFile.Version, Variants = variants });
		return json.ToArray();
	}
}
