using System.Collections.Immutable;
using SuperMetroid.AssetExtraction.Fx.Artwork;
using SuperMetroid.AssetExtraction.Fx.PaletteFx;
using SuperMetroid.Core.Assets;

namespace SuperMetroid.AssetExtraction.Frontend.Title.Artwork;

/// <summary>
/// The title palette state that app glue can consume without inspecting CGRAM bytes itself.
/// </summary>
public sealed partial class TitlePalettePresentation : IPaletteFxColorSource
{
	internal readonly ImmutableArray<RgbColor> colours;
	internal readonly Dictionary<PaletteFxColorKey, RgbColor> animatedColors;

	internal TitlePalettePresentation(
		ImmutableArray<RgbColor> colours,
		Dictionary<PaletteFxColorKey, RgbColor> animatedColors,
		RgbColor skipCopyrightWhite,
		RgbColor skipCopyrightTint)
	{
		this.colours = colours;
		// The dictionary is stored as passed in, so later changes to it by the creator show
		// through TryReadColor.
		this.animatedColors = animatedColors;
		SkipCopyrightWhite = skipCopyrightWhite;
		SkipCopyrightTint = skipCopyrightTint;
	}

	public ImmutableArray<RgbColor> Colours => colours;
	public RgbColor SkipCopyrightWhite { get; }
	public RgbColor SkipCopyrightTint { get; }
	/// <summary>
	/// Backdrop is the first entry of the colour list, so an empty list makes this throw.
	/// </summary>
	public RgbColor Backdrop => colours[0];

	/// <summary>
	/// Keys absent from the animated map return false with color left at its default.
	/// </summary>
	public bool TryReadColor(PaletteFxColorKey key, out RgbColor color) =>
		animatedColors.TryGetValue(key, out color);
}
