/*
 * Turns a block sheet into a table of rendered pictures for every picture that a foreground plane,
 * an optional background plane or an extra set of positions shows. Resolve compares its arguments
 * with those of the previous call. When they differ, it rebuilds the list of used pictures and
 * renders each one. Otherwise it re-reads each picture's appearance inputs and renders again only
 * the pictures whose values changed. It returns the previous table untouched when nothing changed.
 */
using System.Collections.Immutable;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Rooms.Backgrounds;

namespace SuperMetroid.Core.Rooms.Artwork;

/// <summary>
/// Resolves the sheet against a level plane's blocks and the "other positions" set.
/// </summary>
public sealed partial class RoomBlockPictureResolver : IStateGraphNode
{
    /// <summary>
    /// Planes and positions from the last Resolve; these are the arguments the next call is
    /// compared against.
    /// </summary>
    private RoomLevelPlane? foregroundPlane;
    private RoomLevelPlane? backgroundPlane;
    private HashSet<RoomCellPicture> further = [];
    /// <summary>
    /// One entry per distinct shown picture, each holding the input values its current rendering
    /// used.
    /// </summary>
    private UsedPicture[] used = [];
    /// <summary>
    /// Last table returned; null until the first Resolve, which therefore always builds.
    /// </summary>
    private RoomBlockPictureTable? table;

    /// <exception cref="ArgumentNullException"><paramref name="sheet" /> is null.</exception>
    public RoomBlockPictureResolver(RoomBlockSheet sheet)
    {
        Sheet = Ensure.NotNull(sheet);
    }

    public RoomBlockSheet Sheet { get; }

    /// <summary>
    /// Resolves the sheet against `foreground` and `background` and the
    /// positions the renderer shows after them.
    /// </summary>
    /// <remarks>
    /// While the planes and the positions stay the same, the previous table is
    /// reused and only the pictures whose input values changed are rendered
    /// again. A different plane or set of positions builds a new table.
    /// </remarks>
    /// <exception cref="ArgumentNullException">
    /// <paramref name="foreground" /> or <paramref name="alsoShown" /> is null.
    /// </exception>
    public RoomBlockPictureTable Resolve(
        RoomLevelPlane foreground,
        RoomLevelPlane? background,
        RoomAppearanceView appearance,
        IEnumerable<RoomCellPicture> alsoShown)
    {
        RoomLevelPlane? planeForeground = Ensure.NotNull(foreground);
        HashSet<RoomCellPicture> positions = [];

        // Copying into a set makes the comparison below ignore order and duplicates in alsoShown.
        foreach (RoomCellPicture shown in Ensure.NotNull(alsoShown))
            positions.Add(shown);

        RoomBlockPictureTable? previous = table;
        // Planes are compared by identity, not by content, while positions are compared as sets.
        bool changed = previous is null
            || !ReferenceEquals(foregroundPlane, planeForeground)
            || !ReferenceEquals(backgroundPlane, background)
            || !positions.SetEquals(further);

        if (changed)
        {
            foregroundPlane = planeForeground;
            backgroundPlane = background;
            further = positions;

            // Distinct keeps a picture that appears in both planes and the positions to a single
            // entry. Each values array starts filled with nulls, sized to that picture's inputs.
            used = [.. Uses(planeForeground)
                .Concat(background is null ? [] : Uses(background))
                .Concat(positions.Where(shown => !shown.ShowsNothing))
                .Distinct()
                .Select(shown => new UsedPicture(shown, new string[InputsOf(shown).Length]))];
        }

        RoomBlockPictureTable? result = changed || previous is null
            ? Build(appearance)
            : Update(previous, appearance);

        table = result;

        return result;
    }

    private RoomBlockPictureTable Build(RoomAppearanceView appearance)
    {
        // One slot per sheet block; blocks no plane or position uses stay null.
        var blocks = new LayeredPicture[Sheet.Inputs.Count];
        var collectibles = new Dictionary<CollectiblePicture, LayeredPicture>();

        foreach (UsedPicture used in this.used)
        {
            RoomCellPicture shown = used.Picture;
            var inputs = InputsOf(shown);
            // The returned flag is ignored here because every used picture is rendered anyway; the
            // call only records the values.
            TakeValues(appearance, inputs, used.Values);

            Place(blocks, collectibles, shown, PictureOf(shown, inputs, used.Values));
        }

        return new RoomBlockPictureTable(blocks, collectibles);
    }

    /// <summary>
    /// Builds a table on top of the one before it, rendering only the
    /// pictures under an input that changed.
    /// </summary>
    private RoomBlockPictureTable Update(RoomBlockPictureTable previous, RoomAppearanceView appearance)
    {
        LayeredPicture[]? blocks = null;
        Dictionary<CollectiblePicture, LayeredPicture>? collectibles = null;

        foreach (UsedPicture used in this.used)
        {
            RoomCellPicture shown = used.Picture;
            var inputs = InputsOf(shown);

            if (!TakeValues(appearance, inputs, used.Values))
                continue;

            // Copies are made lazily on the first changed picture, so the previous table's arrays
            // are never written to.
            blocks ??= Copy(previous);
            collectibles ??= new Dictionary<CollectiblePicture, LayeredPicture>(previous.Collectibles);

            Place(blocks, collectibles, shown, PictureOf(shown, inputs, used.Values));
        }

        // When no input changed, the very same previous instance is returned.
        return blocks is null || collectibles is null
            ? previous
            : new RoomBlockPictureTable(blocks, collectibles);
    }

    private static bool TakeValues(
        RoomAppearanceView appearance,
        System.Collections.Immutable.ImmutableArray<AppearanceInput> inputs,
        string[] shownValues)
    {
        bool changed = false;

        // For example, stored values ["a","b"] against current values "a","c" set changed at i=1
        // and leave the array as ["a","c"].
        for (var i = 0; i < inputs.Length; i++)
        {
            var value = appearance.ValueOf(inputs[i]);

            changed |= !string.Equals(value, shownValues[i], StringComparison.Ordinal);
            // Values are stored whether or not they differ, so the next Update compares against
            // what the latest table was rendered with.
            shownValues[i] = value;
        }

        return changed;
    }

    private static void Place(
        LayeredPicture?[] blocks,
        Dictionary<CollectiblePicture, LayeredPicture> collectibles,
        RoomCellPicture shown,
        LayeredPicture picture)
    {
        if (shown.ShowsCollectible)
            collectibles[shown.Collectible] = picture;
        else
            blocks[shown.Block] = picture;
    }

    private static HashSet<RoomCellPicture> Uses(RoomLevelPlane plane)
    {
        HashSet<RoomCellPicture> used = [];

        foreach (RoomBlockCell cell in plane.Cells.Cells)
        {
            // Empty cells are skipped, and the set counts a picture used by many cells only once.
            if (!cell.Picture.ShowsNothing)
                used.Add(cell.Picture);
        }

        return used;
    }

    /// <summary>
    /// Collectibles have no inputs, so TakeValues never reports a change for them and Update keeps
    /// their earlier picture.
    /// </summary>
    private ImmutableArray<AppearanceInput> InputsOf(RoomCellPicture shown) =>
        shown.ShowsCollectible ? [] : Sheet.InputsOf(shown.Block);

    private LayeredPicture PictureOf(RoomCellPicture shown, ImmutableArray<AppearanceInput> inputs, string[] shownValues) =>
        shown.ShowsCollectible
            ? Sheet.PictureOf(shown.Collectible)
            : Sheet.BlockPicture(shown.Block, inputs, shownValues);

    private static LayeredPicture?[] Copy(RoomBlockPictureTable previous)
    {
        // The copy has the previous table's length and is filled through its public lookup, one
        // block index at a time.
        var blocks = new LayeredPicture?[previous.Blocks];

        for (var block = 0; block < blocks.Length; block++)
            blocks[block] = previous.Picture(RoomCellPicture.OfBlock(block));

        return blocks;
    }

    private sealed partial record UsedPicture(RoomCellPicture Picture, string[] Values);
}
