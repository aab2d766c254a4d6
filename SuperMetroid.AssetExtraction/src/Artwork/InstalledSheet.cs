using SuperMetroid.Core;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.AssetExtraction.Artwork;

/// <summary>
/// The 16-group block converted into the format the game installs: two pixel planes instead of one,
/// blending keyed where it is earned, and the file reduced to the colours the game still reads.
/// </summary>
internal sealed partial record InstalledSheet(InstalledSheetDocument Manifest, SpriteImagePixels Pixels)
{
    /// <summary>Whether the whole table is shown rather than just the first sixteen colours.</summary>
    internal bool ShownWhole { get; init; }

    /// <summary>The paint and the formula, each over the sheet rather than frame by frame.</summary>
    internal InstalledImagePlanes Image =>
        new(Pixels, Manifest.Size);
}

/// <summary>Builds the installed form from a converted block.</summary>
internal static partial class InstalledSheetConversion
{
    private const int TwoBppGroupColours = 4;

    /// <summary>How the pixel at this index behaves in the sheet's own palette.</summary>
    internal static ComposedPixelKind KindOf(SpriteImageColours palette, int index)
    {
        if (palette == SpriteImageColours.TwoBppBackground)
        {
            // Each 2bpp group holds four colours and its first is clear, so index 8 is Clear and
            // index 9 is Opaque.
            return index % TwoBppGroupColours == 0
                ? ComposedPixelKind.Clear
                : ComposedPixelKind.Opaque;
        }

        // This is checked after the 2bpp branch, so index 0 there is Clear rather than
        // Transparent.
        if (index == 0)
        {
            return ComposedPixelKind.Transparent;
        }

        // Only 4bpp sprite rows from the fifth on blend: index 64 (row 4) blends, index 63 stays
        // Opaque. The group-size constant doubles here as that row threshold.
        return palette is SpriteImageColours.FourBppSprite && index / 16 >= TwoBppGroupColours
            ? ComposedPixelKind.Blending
            : ComposedPixelKind.Opaque;
    }

    /// <summary>
    /// The installed form of a painted sheet: its pixels as painted, each shown colour keyed by a
    /// recolour region so that inks of one colour that the shades write differently stay apart, and
    /// each shade rewritten over those keys.
    /// </summary>
    internal static InstalledSheet Install(
        SpriteSheetDocument document, Extent16<ImagePixels> size, ReadOnlySpan<RgbaPixel> pixels, ReadOnlySpan<ComposedInk> inks)
    {
        Ensure.NotNull(document, nameof(document));
        int count = size.X * size.Y;
        if (pixels.Length < count || inks.Length < count)
            throw new InvalidDataException($"A {size.X}x{size.Y} sheet is installed from {pixels.Length} pixels and {inks.Length} inks.");
        int groups = Ensure.NotNull(document.Colours, nameof(document.Colours)).Length;
        string[] shadeNames = [.. (document.Shades ?? []).Keys.Order(StringComparer.Ordinal)];
        RgbColor?[][] written = [.. shadeNames.Select(name => WrittenBy(name, document.Shades![name], groups))];

        var shown = pixels[..count].ToArray();
        var regions = new int[count];
        var blending = new bool[count];
        var keys = new List<ColourKey>();
        var keyGroups = new List<int>();
        var keyOf = new Dictionary<int, ColourKey>();
        var byColour = new Dictionary<RgbColor, List<int>>();
        bool anyRegion = false, anyBlending = false;
        for (int pixel = 0; pixel < count; pixel++)
        {
            if (shown[pixel].A == 0)
                continue;
            int index = inks[pixel].PlaceIn(document.Palette);
            if (index < 0 || index >= groups)
                throw new InvalidDataException($"A sheet pixel is painted with palette index {index}, past its {groups} colours.");
            ComposedPixelKind kind = KindOf(document.Palette, index);
            if (kind == ComposedPixelKind.Transparent)
                continue;
            if (!keyOf.TryGetValue(index, out ColourKey key))
            {
                var colour = new RgbColor(shown[pixel].R, shown[pixel].G, shown[pixel].B);
                if (!byColour.TryGetValue(colour, out List<int>? alike))
                    byColour.Add(colour, alike = []);
                // Inks that show one colour share a region unless some shade writes them apart.
                int region = alike.FindIndex(other => WrittenAlike(written, other, index));
                if (region < 0)
                {
                    region = alike.Count;
                    alike.Add(index);
                    keys.Add(new ColourKey(colour, region));
                    keyGroups.Add(index);
                }

                keyOf.Add(index, key = new ColourKey(colour, region));
            }

            regions[pixel] = key.Region;
            anyRegion |= key.Region != 0;
            blending[pixel] = kind == ComposedPixelKind.Blending;
            anyBlending |= blending[pixel];
        }

        var frames = new Dictionary<string, InstalledSheetFrameDocument>(StringComparer.Ordinal);
        foreach (var (name, frame) in Ensure.NotNull(document.Frames, nameof(document.Frames)))
        {
            FrameBlending blended = BlendingOf(frame, name, size, shown, blending);
            frames.Add(name, new InstalledSheetFrameDocument
            {
                Corner = frame.Corner,
                Size = frame.Size,
                Origin = frame.Origin,
                Depth = frame.Depth,
                Blends = blended.Wholly,
            });
        }

        Dictionary<string, InstalledSheetShadeDocument>? shades = shadeNames.Length == 0 ? null : new(StringComparer.Ordinal);
        for (int shade = 0; shade < shadeNames.Length; shade++)
            shades!.Add(shadeNames[shade], Installed(document.Shades![shadeNames[shade]], written[shade], keys, keyGroups));

        InstalledColourKeyDocument? backdrop = document.Backdrop is not { } place
            ? null
            : InstalledColourKeyDocument.Of(keyOf.TryGetValue(place, out ColourKey backdropKey)
                ? backdropKey
                : new ColourKey(document.Colours[Ensure.BetweenInclusive(0, groups - 1, place, "backdrop")], 0));
        return new InstalledSheet(
            new InstalledSheetDocument
            {
                Version = SpriteSheetFile.Version,
                Size = size,
                Backdrop = backdrop,
                Shades = shades,
                Frames = frames,
                Blank = document.Blank is { Length: > 0 } blank ? blank : null,
            },
            new SpriteImagePixels(shown, anyRegion ? regions : null, anyBlending ? blending : null));
    }

    /// <summary>The colour a shade writes into each group of its own sheet, keyed by group and ordered as written.</summary>
    private static RgbColor?[] WrittenBy(
        string key, SpriteSheetShadeDocument shade, int groups)
    {
        if (shade.InkColours is null)
        {
            throw new InvalidDataException($"Shade {key} names no colours.");
        }

        // Unwritten groups stay null, and two nulls in the same shade compare alike.
        var written = new RgbColor?[groups];
        foreach (var substitute in shade.InkColours)
        {
            var group = substitute.Key;
            // Out-of-range indices throw rather than being dropped.
            if (group < 0 || group >= groups)
            {
                throw new InvalidDataException(
                    $"Shade {key} recolours palette index {group}, past its sheet's {groups} colours.");
            }

            written[group] = substitute.Value;
        }

        return written;
    }

    /// <summary>Whether two shades write the same colour into a group.</summary>
    private static bool WrittenAlike(RgbColor?[][] written, int left, int right) =>
        written.All(shade => shade[left] is { } leftColour && shade[right] is { } rightColour
            ? leftColour == rightColour
            : shade[left] is null && shade[right] is null);

    /// <summary>The same shade carried by its keys instead, ready to go on the veneer that uses it.</summary>
    private static InstalledSheetShadeDocument Installed(
        SpriteSheetShadeDocument shade, RgbColor?[] written,
        List<ColourKey> keys, List<int> keyGroups)
    {
        var substitutions = new List<InstalledColourSubstitutionDocument>();
        for (var index = 0; index < keys.Count; index++)
        {
            // Keys and key groups run in parallel. A key whose group this shade leaves unwritten
            // is dropped, so there can be fewer substitutions than keys.
            if (written[keyGroups[index]] is { } colour)
            {
                substitutions.Add(
                    InstalledColourSubstitutionDocument.Of(new KeyedSubstitution(keys[index], colour)));
            }
        }

        return new InstalledSheetShadeDocument
        {
            Substitutions = [.. substitutions],
            Blends = shade.ColourMath,
        };
    }

    /// <summary>
    /// What a frame does among the series: some of its lit pixels blend, many, or none,
    /// read against which of those pixels were the animation's own paint.
    /// </summary>
    private static FrameBlending BlendingOf(
        SpriteSheetFrameDocument frame, string name, Extent16<ImagePixels> size,
        RgbaPixel[] shown, bool[] blending)
    {
        if (frame.Corner.X + frame.Size.X > size.X
            || frame.Corner.Y + frame.Size.Y > size.Y)
        {
            throw new InvalidDataException(
                $"Frame {name} at ({frame.Corner.X}, {frame.Corner.Y}) leaves its {size.X}x{size.Y} sheet.");
        }

        var opaque = 0;
        var blended = 0;
        for (var row = 0; row < frame.Size.Y; row++)
        {
            // Pixels are row-major over the whole sheet. With width 128, corner (16, 8) and row 2,
            // the start is 10 * 128 + 16 = 1296.
            var start = (frame.Corner.Y + row) * size.X + frame.Corner.X;
            for (var column = 0; column < frame.Size.X; column++)
            {
                // Fully transparent pixels are skipped, so the opaque count covers every visible
                // pixel, blended ones included.
                if (shown[start + column].A == 0)
                {
                    continue;
                }

                opaque++;
                if (blending[start + column])
                {
                    blended++;
                }
            }
        }

        // A frame with no visible pixels gives (0, 0), which counts as neither wholly nor partly
        // blending.
        return new FrameBlending(opaque, blended);
    }

    /// <summary>
    /// What a frame does among the series: some of its lit pixels blend, many, or none.
    /// An animation compares its own blending to its own opaque, rather than to the whole sheet,
    /// because a sheet blends wherever any frame does and so blends everywhere.
    /// </summary>
    private sealed record FrameBlending(int Opaque, int Blending)
    {
        /// <summary>Whether the frame blends without exception.</summary>
        public bool Wholly => Opaque > 0 && Blending == Opaque;

        /// <summary>Whether the frame blends in some parts and not others.</summary>
        public bool InPart => Blending > 0 && Blending < Opaque;
    }
}
