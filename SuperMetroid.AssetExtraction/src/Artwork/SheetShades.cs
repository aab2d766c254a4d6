using System.Collections.Immutable;
using System.Linq;
using SuperMetroid.Core;
using SuperMetroid.Core.Assets;

namespace SuperMetroid.AssetExtraction.Artwork;

/// <summary>
///   A shade for the sprite group handler: one frame, and each ink with the colour it is drawn in. The ink colours are the
///   whole of what the handler varies between its other palette changes.
/// </summary>
internal sealed partial record SheetShade(PictureShade Shade, ImmutableSortedDictionary<int, RgbColor> InkColours)
{
	/// <summary>
	///   Whether this shade stands on its own, and so takes part in its sheet’s colour-math pass. A shade that only touches one
	///   ink is only ever brought in by another that comes through the other door: a run that walks past a drawing does not
	///   carry the colour math bitplanes with it.
	/// </summary>
	internal bool TakesColourMath { get; init; }

	/// <summary>
	///   The row the sheet sits on, when this shade is a view of a somewhere's sheet: whichever sheet the sprite data draws its
	///   sprites from is the one the game draws them into. Null for the rest, which keep to the slots below it.
	/// </summary>
	internal int? DrawRow { get; init; }

	internal IEnumerable<int> Inks => this.InkColours.Keys;

	internal IEnumerable<RgbColor> Colours => this.InkColours.Values;

	internal static SheetShade Of(PictureShade shade, IEnumerable<KeyValuePair<int, RgbColor>> inkColours) =>
		new(shade, ImmutableSortedDictionary.CreateRange(Ensure.NotNull(inkColours, nameof(inkColours))));

	internal static SheetShade Of(PictureShade shade, IEnumerable<int> inks, Func<int, RgbColor> colourOf)
	{
		Ensure.NotNull(inks, nameof(inks));
		Ensure.NotNull(colourOf, nameof(colourOf));
		// colourOf is called once for each ink, in the order the inks are given.
		return Of(shade, inks.Select(ink => KeyValuePair.Create(ink, colourOf(ink))));
	}

	/// <summary>The shades this assembles hold no pixels, so the one a read of theirs produced is as good as any of them.</summary>
	internal static SheetShade Combined(PictureShade shade, IEnumerable<SheetShade> parts)
	{
		Ensure.NotNull(parts, nameof(parts));
		var inks = new Dictionary<int, RgbColor>();
		foreach(var part in parts)
			foreach(var (ink, colour) in part.InkColours)
			{
				// The same ink may come from several parts as long as each gives it the same
				// colour; only a differing colour is rejected.
				if(inks.TryGetValue(ink, out var held) && held != colour)
					throw new InvalidDataException($"Shade {shade.Key} gives ink {ink} two colours.");
				inks[ink] = colour;
			}
		// The combined shade starts without colour math and without a draw row, so callers that
		// need either set it with a "with" expression.
		return Of(shade, inks);
	}

	/// <summary>
	///   Colours <paramref name="colours"/> onto a run of inks beginning at <paramref name="firstInk"/> – which is how a sheet’s
	///   drawing design colours the ink it lets a sprite through in, and the parts its sets hold one to a row of.
	/// </summary>
	internal static SheetShade DrawnRun(PictureShade shade, int firstInk, ReadOnlySpan<RgbColor> colours, int set) =>
		Run(shade, firstInk, colours) with {TakesColourMath = set >= 4};

	/// <summary>
	///   A run under the drawing design laid over one of those parts, for each part of the run a sign lets show – the colours a
	///   sprite in the foreground palettes takes in its way through.
	/// </summary>
	internal static SheetShade DrawnOver(PictureShade shade, int set, SortedSet<int> pictured, ReadOnlySpan<RgbColor> colours)
	{
		Ensure.NotNull(pictured, nameof(pictured));
		var runs = new List<SheetShade>(pictured.Count);
		foreach(var part in pictured)
			runs.Add(Run(shade, part * colours.Length, colours));
		return Combined(shade, runs) with
		{
			TakesColourMath = set >= 4
		};
	}

	internal static SheetShade Run(PictureShade shade, int firstInk, ReadOnlySpan<RgbColor> colours)
	{
		var inks = ImmutableSortedDictionary.CreateBuilder<int, RgbColor>();
		var ink = firstInk;
		foreach(var colour in colours)
			inks.Add(ink++, colour);
		return new SheetShade(shade, inks.ToImmutable());
	}

	/// <summary>
	///   The colours a set of shades adds to a sheet’s document, keyed by the shade name the pictures cite them by.
	/// </summary>
	internal static Dictionary<string, SpriteSheetShadeDocument>? Documents(IReadOnlyList<SheetShade> shades)
	{
		// A sheet with no shades gets no shade documents at all (null), rather than an empty
		// dictionary.
		if(shades is null || shades.Count == 0)
			return null;
		// Shade keys are matched case-sensitively, so keys that differ only in case count as two
		// different shades.
		var documents = new Dictionary<string, SpriteSheetShadeDocument>(StringComparer.Ordinal);
		foreach(var shade in shades)
			if(!documents.TryAdd(shade.Shade.Key, new SpriteSheetShadeDocument
			   {
					InkColours = new SortedDictionary<int, RgbColor>(shade.InkColours), ColourMath = shade.TakesColourMath
			   }))
				throw new InvalidDataException($"A sheet names shade {shade.Shade.Key} twice.");
		return documents;
	}
}

/// <summary>
///   One row of a sheet: its colours behind the shade the row reads, first or last half in the greyscale runs and one of the
///   coloured eights the drawing data uses.
/// </summary>
internal sealed partial record SheetRowShade(PictureShade Shade, int Row, RgbColor[] SpriteColours);
