using SuperMetroid.Core;
using SuperMetroid.Core.Assets;
using System.Linq;

namespace SuperMetroid.AssetExtraction.Artwork;

/// <summary>
/// The colouring of a sprite sheet's pictures: the standard colours of the colour groups it covers, the
/// rest left black, and the sheet's named shades, each recolouring some of those inks.
/// </summary>
[StateGraph]
internal sealed partial class SheetPictureColouring
{
    /// <summary>
    /// Ink n is in group n / 16: ink 37 is in group 2, and the 128 inks span groups 0 to 7.
    /// </summary>
    private const int GroupColours = 16; // inks in one colour group

    private readonly RgbColor[] colours;
    private readonly SortedDictionary<string, SheetPictureShade> shades;

    private SheetPictureColouring(int paletteBits, ImageColourGroups groups, RgbColor[] colours,
        SortedDictionary<string, SheetPictureShade> shades)
    {
        PaletteBits = paletteBits;
        Groups = groups;
        this.colours = colours;
        this.shades = shades;
    }

    /// <summary>The bits of a colour's value among its look's shown colours.</summary>
    internal int PaletteBits { get; }

    /// <summary>The standard groups this colouring keeps the colours of; the rest are black here.</summary>
    internal ImageColourGroups Groups { get; }

    /// <summary>Colours of a sprite sheet.</summary>
    internal static SheetPictureColouring Of(SpriteSheetDocument document, ImageColourGroups groups)
    {
        Ensure.NotNull(document, nameof(document));
        // Only a spritemap palette with no background sets has the single 128-ink layout read
        // below.
        if (document.Palette != SpriteImageColours.Sprite || document.BackgroundSets is not null)
            throw new InvalidDataException($"A {document.Palette} sheet's colouring is not a sprite sheet's.");
        if (document.Colours.Length != 128)
            throw new InvalidDataException($"A sprite sheet names {document.Colours.Length} standard " +
                $"colours, not 128.");

        // Inks of uncovered groups keep RgbColor's default; the document's colours for them are
        // ignored.
        RgbColor[] standard = new RgbColor[128];
        for (int ink = 0; ink < standard.Length; ink++)
            if (Covers(groups, ink))
                standard[ink] = document.Colours[ink];

        SortedDictionary<string, SheetPictureShade> named = new(StringComparer.Ordinal);
        foreach ((string name, SpriteSheetShadeDocument shade) in document.Shades ?? [])
        {
            SortedDictionary<int, RgbColor> colours = [];
            foreach ((int ink, RgbColor colour) in shade.InkColours)
            {
                // The range is checked before coverage, so a bad ink throws even in a group this
                // colouring drops.
                if (ink < 0 || ink >= 128)
                    throw new InvalidDataException(
                        $"Shade {name} recolours ink {ink}, past a sprite sheet's 128.");
                // Uncovered inks are dropped; a shade left empty is still kept by name.
                if (Covers(groups, ink))
                    colours.Add(ink, colour);
            }
            named.Add(name, new SheetPictureShade(shade.ColourMath, colours));
        }
        return new(document.PaletteBits, groups, standard, named);
    }

    /// <summary>Both colourings pooled into one, or <c>null</c> where they disagree.</summary>
    internal SheetPictureColouring? MergedWith(SheetPictureColouring other)
    {
        Ensure.NotNull(other, nameof(other));
        // Colourings whose colours take different bit counts never merge.
        if (other.PaletteBits != PaletteBits)
            return null;
        // An ink both colourings cover must have the same colour in both.
        for (int ink = 0; ink < colours.Length; ink++)
            if (Covers(Groups, ink) && Covers(other.Groups, ink) && colours[ink] != other.colours[ink])
                return null;
        // A shade both sides name must agree on colour math and, checked from each side, on every
        // ink the other side covers.
        foreach (KeyValuePair<string, SheetPictureShade> shade in shades)
            if (other.shades.TryGetValue(shade.Key, out SheetPictureShade? theirs))
                if (shade.Value.Blends != theirs.Blends ||
                    !SameOverBoth(shade.Value, theirs, other.Groups) ||
                    !SameOverBoth(theirs, shade.Value, Groups))
                    return null;
        // A shade only one side names may not recolour an ink the other side covers.
        if (RecoloursUnnamed(shades, other.shades, other.Groups) ||
            RecoloursUnnamed(other.shades, shades, Groups))
            return null;

        // Where this side covers the ink its colour is used; otherwise the other's, which is the
        // default too when neither covers the ink.
        RgbColor[] merged = new RgbColor[colours.Length];
        for (int ink = 0; ink < merged.Length; ink++)
            merged[ink] = Covers(Groups, ink) ? colours[ink] : other.colours[ink];
        SortedDictionary<string, SheetPictureShade> mergedShades = new(StringComparer.Ordinal);
        // The checks above make overlapping entries agree, so TryAdd keeping the first loses
        // nothing.
        foreach (KeyValuePair<string, SheetPictureShade> shade in this.shades.Concat(other.shades))
        {
            if (!mergedShades.TryGetValue(shade.Key, out SheetPictureShade? kept))
                mergedShades.Add(shade.Key, kept = new(shade.Value.Blends, new SortedDictionary<int, RgbColor>()));
            foreach (KeyValuePair<int, RgbColor> entry in shade.Value.Colours)
                kept.Colours.TryAdd(entry.Key, entry.Value);
        }
        return new(PaletteBits, ImageColourGroupPainting.Union(Groups, other.Groups), merged, mergedShades);
    }

    /// <summary>A copy of the standard colours.</summary>
    internal RgbColor[] Colours() => [.. colours];

    /// <summary>The shade documents this colouring carries, keyed by name, or <c>null</c> if it has none.</summary>
    internal Dictionary<string, SpriteSheetShadeDocument>? ShadeDocuments() => shades.Count == 0 ? null :
        shades.ToDictionary(shade => shade.Key,
            shade => new SpriteSheetShadeDocument
            {
                InkColours = new(shade.Value.Colours),
                ColourMath = shade.Value.Blends,
            }, StringComparer.Ordinal);

    /// <summary>
    /// Whether every ink the shade recolours within the given groups is recoloured the same by the other.
    /// </summary>
    private static bool SameOverBoth(SheetPictureShade shade, SheetPictureShade other,
        ImageColourGroups groups) =>
        shade.Colours.Where(entry => Covers(groups, entry.Key))
            .All(entry => other.Colours.TryGetValue(entry.Key, out RgbColor colour) && colour == entry.Value);

    /// <summary>Whether a shade missing from the others recolours an ink within the given groups.</summary>
    private static bool RecoloursUnnamed(SortedDictionary<string, SheetPictureShade> named,
        SortedDictionary<string, SheetPictureShade> others, ImageColourGroups groups) =>
        named.Any(shade => !others.ContainsKey(shade.Key) &&
            shade.Value.Colours.Keys.Any(ink => Covers(groups, ink)));

    /// <summary>Whether a colouring's groups keep an ink's colour.</summary>
    private static bool Covers(ImageColourGroups groups, int ink) =>
        ImageColourGroupPainting.Contains(groups, ImageColourGroupPainting.Numbered(ink / GroupColours));

    /// <summary>
    /// Writes the colour of each shown ink, then, by name, every shade that recolours a shown ink or
    /// uses colour math: its name, its colour-math flag, the count of its entries and, for each, the
    /// position among the shown inks and the colour there.
    /// </summary>
    internal void WriteShown(BinaryWriter writer, IReadOnlyList<int> shown)
    {
        Ensure.NotNull(writer, nameof(writer));
        Ensure.NotNull(shown, nameof(shown));
        foreach (int ink in shown)
        {
            // Uncovered inks hold only the default colour, so showing one is an error rather than
            // a black colour.
            if (!Covers(Groups, ink))
                throw new InvalidOperationException(
                    $"A picture shows ink {ink}, of a colour group its colouring does not cover.");
            WriteColour(writer, colours[ink]);
        }
        foreach ((string name, SheetPictureShade shade) in shades)
        {
            // Positions in shown, not ink numbers: with shown [5, 17, 3] and a shade on ink 17,
            // one entry at position 1 is written.
            int[] kept = [.. Enumerable.Range(0, shown.Count).Where(order => shade.Colours.ContainsKey(shown[order]))];
            // A colour-math shade is written even with no entries; a plain shade that touches no
            // shown ink is left out.
            if (kept.Length != 0 || shade.Blends)
            {
                writer.Write(name);
                writer.Write(shade.Blends);
                writer.Write(kept.Length);
                foreach (int order in kept)
                {
                    writer.Write(order);
                    WriteColour(writer, shade.Colours[shown[order]]);
                }
            }
        }
    }

    /// <summary>
    /// This colouring with the other's shades added, their inks translated from the other's shown inks
    /// to this one's by position. A shade both name must agree over the shown inks.
    /// </summary>
    internal SheetPictureColouring WithShadesOf(SheetPictureColouring other,
        IReadOnlyList<int> otherShown, IReadOnlyList<int> shown)
    {
        Ensure.NotNull(other, nameof(other));
        Ensure.NotNull(otherShown, nameof(otherShown));
        Ensure.NotNull(shown, nameof(shown));
        // Shades carry over by position, so both looks must show the same number of inks.
        if (otherShown.Count != shown.Count)
            throw new InvalidOperationException(
                $"A picture showing {shown.Count} colours looks the same as one showing {otherShown.Count}.");
        SortedDictionary<string, SheetPictureShade> shades = new(this.shades, StringComparer.Ordinal);
        foreach ((string name, SheetPictureShade untranslated) in other.shades)
        {
            // Inks the other's shade recolours outside otherShown are dropped; two positions
            // showing the same ink make Add throw if that ink is recoloured.
            SortedDictionary<int, RgbColor> translated = new();
            for (int order = 0; order < shown.Count; order++)
                if (untranslated.Colours.TryGetValue(otherShown[order], out RgbColor colour))
                    translated.Add(shown[order], colour);
            // A shade this side already names is kept unchanged, including entries outside shown;
            // a shared one must match at each position in both presence and colour.
            if (!shades.TryGetValue(name, out SheetPictureShade? kept))
                shades.Add(name, new SheetPictureShade(untranslated.Blends, translated));
            else if (kept.Blends != untranslated.Blends ||
                !Enumerable.Range(0, shown.Count).All(order =>
                    kept.Colours.TryGetValue(shown[order], out RgbColor ours) ==
                        translated.TryGetValue(shown[order], out RgbColor theirs) && ours == theirs))
                throw new InvalidOperationException(
                    $"Shade {name} shows two pictures of one look differently.");
        }
        // The colour array is shared, not copied; nothing here writes to it after construction.
        return new(PaletteBits, Groups, colours, shades);
    }

    /// <summary>One colour: red, green, blue.</summary>
    private static void WriteColour(BinaryWriter writer, RgbColor colour)
    {
        writer.Write(colour.Red);
        writer.Write(colour.Green);
        writer.Write(colour.Blue);
    }
}
