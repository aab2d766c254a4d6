using System.Collections.Immutable;

namespace SuperMetroid.Core.Assets;

/// <summary>A game's fading level.</summary>
public sealed partial record ColourLevel(FadeLevel Level) : ColourEffect, IStateGraphNode;

/// <summary>
/// A shown colour for a colour in the scene, per entity.
/// </summary>
public sealed partial record ColourSubstitution : ColourEffect, IStateGraphNode
{
    /// <param name="shownInPlaceOf">The colour each scene colour is shown as.</param>
    public ColourSubstitution(ImmutableDictionary<RgbColor, RgbColor> shownInPlaceOf)
    {
        ShownInPlaceOf = Ensure.NotNull(shownInPlaceOf);
    }

    public ImmutableDictionary<RgbColor, RgbColor> ShownInPlaceOf { get; }

    /// <summary>
    /// A scene colour with no entry is shown as itself.
    /// </summary>
    internal RgbColor Substituted(RgbColor shown) => ShownInPlaceOf.TryGetValue(shown, out RgbColor substitute) ? substitute : shown;
}

/// <summary>
/// What a rotting corpse is shown as: <see cref="Rows"/> of its picture, bottom row first.
/// </summary>
/// <param name="rows">For each row, which shown row of its sprite is shown there: <c>null</c> for
/// one hidden from view, otherwise its index in the sprite.</param>
public sealed partial class CorpseRotPicture : IStateGraphNode
{
    private readonly int?[] rows;

    internal CorpseRotPicture(int?[] rows)
    {
        Ensure.NotNull(rows);
        if (rows.Length == 0)
        {
            throw new ArgumentException(
                "A rotting corpse's picture has at least one pixel row.",
                nameof(rows));
        }

        foreach (int? row in rows)
        {
            // The unsigned cast turns a negative index into a huge one, so this single test
            // rejects both negative and too-large rows.
            if (row is { } shown && (uint)shown >= (uint)rows.Length)
            {
                throw new ArgumentException(
                    $"A rotting corpse's picture row shows row {shown} of {rows.Length}.",
                    nameof(rows));
            }
        }

        // The array is copied so the caller's array can change without changing the picture.
        this.rows = rows.ToArray();
    }

    /// <summary>The number of pixel rows showing the picture.</summary>
    public int Rows => rows.Length;

    /// <summary>Which of its own rows of the corpse's sprite row <paramref name="row"/> shows, or
    /// <c>null</c> for a row hidden from view, row 0 first at the corpse's bottom.</summary>
    public int? Shown(int row)
    {
        if ((uint)row >= (uint)rows.Length)
        {
            throw new ArgumentOutOfRangeException(nameof(row), row,
                $"The rotting corpse's picture has {rows.Length} rows.");
        }

        return rows[row];
    }
}

/// <summary>A colour in the scene: its colour and the region of the room.</summary>
/// <param name="Colour">The colour compared.</param>
/// <param name="Region">The region of the room the colour is in.</param>
public readonly partial record struct ColourKey(RgbColor Colour, int Region) : IStateGraphNode;

/// <summary>
/// Each colour in each of a level's regions has a place in the level's room palettes.
/// </summary>
/// <remarks>
/// Consulted for each pixel of every sprite a rendering of a scene draws, so a fixed table of
/// 1,021 entries, in which a colour takes the place of any other that falls on its entry.
/// <para>A stored pixel is some sprite's: its own alpha isn't the colour's, so each colour is
/// kept at alpha 255.</para>
/// </remarks>
public sealed partial class ColourKeyPlaces : IStateGraphNode
{
    /// <summary>The entry count: a prime, so that colours spread over the table.</summary>
    private const int Entries = 1021;
    private const int ChannelSpread = 31;
    private const int RegionSpread = 101;

    /// <summary>
    /// These three arrays are parallel: one entry index addresses the same colour, region and place
    /// in each.
    /// </summary>
    private readonly RgbaPixel[] colours = new RgbaPixel[Entries];
    private readonly int[] regions = new int[Entries];
    private readonly int?[] places = new int?[Entries];

    /// <summary>
    /// Clearing only the places is enough, because a null place marks its entry as empty whatever
    /// colour and region it still holds.
    /// </summary>
    public ColourKeyPlaces() => Clear();

    /// <summary>Forgets every recorded place.</summary>
    public void Clear() => Array.Clear(places);

    /// <summary>The place of a colour in a level's room palettes.</summary>
    /// <param name="pixel">The colour of the pixel: only as the RGB one of <paramref name="region"/>.</param>
    /// <param name="region">The colour's region of the room.</param>
    public bool TryGet(RgbaPixel pixel, int region, out int place)
    {
        int entry = EntryOf(pixel, region);
        ref readonly RgbaPixel stored = ref colours[entry];
        place = places[entry].GetValueOrDefault();
        // Only RGB and region are compared, never alpha. A colour that later landed on the same
        // entry makes this false. Place is filled even then, so it is meaningful only when this
        // returns true.
        return places[entry] is not null &&
            stored.R == pixel.R && stored.G == pixel.G && stored.B == pixel.B &&
            regions[entry] == region;
    }

    /// <summary>Records the place of a colour in a level's room palettes.</summary>
    /// <param name="pixel">The colour of the pixel: only as the RGB one of <paramref name="region"/>.</param>
    /// <param name="region">The colour's region of the room.</param>
    /// <param name="place">The place: its index in its room's palettes.</param>
    public void Set(RgbaPixel pixel, int region, int place)
    {
        Ensure.AtLeastZero(place);
        int entry = EntryOf(pixel, region);
        // Alpha is forced to 255 so that two pixels differing only in alpha store the same colour.
        colours[entry] = pixel with { A = 255 };
        regions[entry] = region;
        places[entry] = place;
    }

    /// <summary>
    /// Entry = ((R*31 + G)*31 + B + region*101) mod 1021. For example R=1, G=2, B=3 in region 0
    /// gives 1026, entry 5, and in region 1 gives 1127, entry 106. The region term is widened to
    /// long so a large region cannot overflow int. A non-negative region keeps the remainder a
    /// valid entry.
    /// </summary>
    private static int EntryOf(RgbaPixel pixel, int region) =>
        (int)(((long)((pixel.R * (ulong)ChannelSpread + pixel.G) * ChannelSpread + pixel.B) +
                Ensure.AtLeastZero(region) * (long)RegionSpread) %
            Entries);
}

/// <summary>An encounter's optional artwork.</summary>
internal static partial class EncounterArtworkKeys
{
    internal static InstalledKeys<EncounterArtwork> Installed { get; } = new(
        new Dictionary<EncounterArtwork, string>()
        {
            [EncounterArtwork.Gunship] = "Gunship",
            [EncounterArtwork.Crocomire] = "Crocomire",
            [EncounterArtwork.BombTorizo] = "BombTorizo",
            [EncounterArtwork.GoldenTorizo] = "GoldenTorizo",
            [EncounterArtwork.CeresElevatorDoor] = "CeresElevatorDoor",
            [EncounterArtwork.CeresEscape] = "CeresEscape",
            [EncounterArtwork.RidleyStatue] = "RidleyStatue",
            [EncounterArtwork.PhantoonStatue] = "PhantoonStatue",
        });

    internal static IReadOnlyList<EncounterArtwork> ListedOrder { get; } =
        [
            EncounterArtwork.Gunship, EncounterArtwork.Crocomire, EncounterArtwork.BombTorizo,
            EncounterArtwork.GoldenTorizo, EncounterArtwork.CeresElevatorDoor,
            EncounterArtwork.CeresEscape, EncounterArtwork.RidleyStatue, EncounterArtwork.PhantoonStatue,
        ];
}
