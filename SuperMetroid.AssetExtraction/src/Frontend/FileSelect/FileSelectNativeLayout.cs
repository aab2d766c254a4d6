/*
 * Supplies fixed screen positions for the file-select page: cursor and helmet coordinates,
 * confirmation anchors, the sprite parts for the file-copy arrows and the helmet spritemap lookup.
 * Row heights come from a row's place in the ordered lists in FileSelectItemRows, so the cursor
 * and helmet positions follow the same row order. Only the two downward arrow shapes are written
 * out, and the upward shapes are built from them by vertical mirroring. Helmet frames resolve
 * through the HelmetSpritemaps table on FileSelectNativeLayout.
 */
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Frontend.FileSelect;
using SuperMetroid.Core.Saves;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.AssetExtraction.Frontend.FileSelect;

internal static partial class FileSelectCursorPositions
{
    /// <summary>
    /// Horizontal positions in screen pixels. The Y values come from the methods below, so a cursor
    /// is drawn at one of these X values paired with a row's Y.
    /// </summary>
    internal const int MainCursorX = 14;
    internal const int DataCursorX = 22;
    internal const int HelmetX = 100;

    /// <summary>
    /// Save-slot rows come first and sit 40 apart from 48; the rows after them sit 24 apart from
    /// 163. If SaveSlots.All held three slots, place 1 would give 48 + 40 = 88 and place 4 would
    /// give 163 + 24 * 1 = 187. A row outside MainWithData throws instead of getting a height.
    /// </summary>
    public static int MainSelectionY(FileSelectItem row)
    {
        if (!FileSelectItemRows.MainWithData.Contains(row))
            throw new ArgumentOutOfRangeException(nameof(row), row, "Not a main-page row.");

        int place = FileSelectItemRows.MainWithData.PlaceOf(row);
        return place < SaveSlots.All.Count
            ? 48 + 40 * place
            : 163 + 24 * (place - SaveSlots.All.Count);
    }

    /// <summary>
    /// Only rows in FileSelectItemRows.Data are accepted; any other row throws
    /// ArgumentOutOfRangeException.
    /// </summary>
    public static int DataSelectionY(FileSelectItem row)
    {
        if (!FileSelectItemRows.Data.Contains(row))
            throw new ArgumentOutOfRangeException(nameof(row), row, "Not a copy or clear page row.");

        // Exit keeps its main-page height. Other rows step 32 from 72, so place 2 gives 136.
        return row == FileSelectItem.Exit
            ? MainSelectionY(FileSelectItem.Exit)
            : 72 + 32 * FileSelectItemRows.Data.PlaceOf(row);
    }

    /// <summary>
    /// Puts the helmet one pixel above the selection height of the slot's main-page row, so moving
    /// a slot's row moves its helmet too.
    /// </summary>
    public static int HelmetY(SaveSlot slot)
        => MainSelectionY(FileSelectItemRows.ForSaveSlot(slot)) - 1;

    /// <summary>
    /// Yes and No share an X, with No 24 pixels below Yes.
    /// </summary>
    internal static Offset16<ScreenPixels> ConfirmationYesAnchor { get; }
        = new(94, 184);

    internal static Offset16<ScreenPixels> ConfirmationNoAnchor { get; }
        = new(94, 208);

    /// <summary>
    /// The three slots in fixed A, B, C order.
    /// </summary>
    internal static IReadOnlyList<SaveSlot> Slots { get; }
        = [SaveSlot.A, SaveSlot.B, SaveSlot.C];
}

internal static partial class FileCopyArrowPartDefinitions
{
    /// <summary>
    /// Each part's height, passed to MirroredVertically when the upward arrows are built.
    /// </summary>
    private const int PartHeight = 8;

    /// <summary>
    /// 14 parts placed on an 8-pixel grid, X from -14 to 2 and Y from -24 to 16. All use the same
    /// depth and the same true compiled flag.
    /// </summary>
    private static readonly CompiledSpritePart[] ShortDown =
    [
        new CompiledSpritePart(SpritePart.Create(new(2, -16), false, 207, 1, ActorDepth.BehindRoomInFrontOfFloor), true),
        new CompiledSpritePart(SpritePart.Create(new(-6, -16), false, 206, 1, ActorDepth.BehindRoomInFrontOfFloor), true),
        new CompiledSpritePart(SpritePart.Create(new(2, -24), false, 191, 1, ActorDepth.BehindRoomInFrontOfFloor), true),
        new CompiledSpritePart(SpritePart.Create(new(-6, -24), false, 190, 1, ActorDepth.BehindRoomInFrontOfFloor), true),
        new CompiledSpritePart(SpritePart.Create(new(-6, 8), false, 185, 1, ActorDepth.BehindRoomInFrontOfFloor), true),
        new CompiledSpritePart(SpritePart.Create(new(-6, 16), false, 201, 1, ActorDepth.BehindRoomInFrontOfFloor), true),
        new CompiledSpritePart(SpritePart.Create(new(2, 16), false, 203, 1, ActorDepth.BehindRoomInFrontOfFloor), true),
        new CompiledSpritePart(SpritePart.Create(new(2, 8), false, 187, 1, ActorDepth.BehindRoomInFrontOfFloor), true),
        new CompiledSpritePart(SpritePart.Create(new(-14, 8), false, 184, 1, ActorDepth.BehindRoomInFrontOfFloor), true),
        new CompiledSpritePart(SpritePart.Create(new(-14, 0), false, 188, 1, ActorDepth.BehindRoomInFrontOfFloor), true),
        new CompiledSpritePart(SpritePart.Create(new(-6, 0), false, 189, 1, ActorDepth.BehindRoomInFrontOfFloor), true),
        new CompiledSpritePart(SpritePart.Create(new(-14, -16), false, 205, 1, ActorDepth.BehindRoomInFrontOfFloor), true),
        new CompiledSpritePart(SpritePart.Create(new(-6, -8), false, 189, 1, ActorDepth.BehindRoomInFrontOfFloor), true),
        new CompiledSpritePart(SpritePart.Create(new(-14, -8), false, 188, 1, ActorDepth.BehindRoomInFrontOfFloor), true)
    ];

    /// <summary>
    /// 22 parts on the same 8-pixel grid, reaching from Y -40 to 32, so it spans further than
    /// ShortDown.
    /// </summary>
    private static readonly CompiledSpritePart[] LongDown =
    [
        new CompiledSpritePart(SpritePart.Create(new(-6, 8), false, 189, 1, ActorDepth.BehindRoomInFrontOfFloor), true),
        new CompiledSpritePart(SpritePart.Create(new(-14, 8), false, 188, 1, ActorDepth.BehindRoomInFrontOfFloor), true),
        new CompiledSpritePart(SpritePart.Create(new(-6, 0), false, 189, 1, ActorDepth.BehindRoomInFrontOfFloor), true),
        new CompiledSpritePart(SpritePart.Create(new(-14, 0), false, 188, 1, ActorDepth.BehindRoomInFrontOfFloor), true),
        new CompiledSpritePart(SpritePart.Create(new(-6, -8), false, 189, 1, ActorDepth.BehindRoomInFrontOfFloor), true),
        new CompiledSpritePart(SpritePart.Create(new(-14, -8), false, 188, 1, ActorDepth.BehindRoomInFrontOfFloor), true),
        new CompiledSpritePart(SpritePart.Create(new(-6, -16), false, 189, 1, ActorDepth.BehindRoomInFrontOfFloor), true),
        new CompiledSpritePart(SpritePart.Create(new(-14, -16), false, 188, 1, ActorDepth.BehindRoomInFrontOfFloor), true),
        new CompiledSpritePart(SpritePart.Create(new(-14, 24), false, 184, 1, ActorDepth.BehindRoomInFrontOfFloor), true),
        new CompiledSpritePart(SpritePart.Create(new(-14, 16), false, 188, 1, ActorDepth.BehindRoomInFrontOfFloor), true),
        new CompiledSpritePart(SpritePart.Create(new(-6, 16), false, 189, 1, ActorDepth.BehindRoomInFrontOfFloor), true),
        new CompiledSpritePart(SpritePart.Create(new(-6, 32), false, 201, 1, ActorDepth.BehindRoomInFrontOfFloor), true),
        new CompiledSpritePart(SpritePart.Create(new(-6, 24), false, 185, 1, ActorDepth.BehindRoomInFrontOfFloor), true),
        new CompiledSpritePart(SpritePart.Create(new(2, -32), false, 207, 1, ActorDepth.BehindRoomInFrontOfFloor), true),
        new CompiledSpritePart(SpritePart.Create(new(-6, -32), false, 206, 1, ActorDepth.BehindRoomInFrontOfFloor), true),
        new CompiledSpritePart(SpritePart.Create(new(2, -40), false, 191, 1, ActorDepth.BehindRoomInFrontOfFloor), true),
        new CompiledSpritePart(SpritePart.Create(new(-6, -40), false, 190, 1, ActorDepth.BehindRoomInFrontOfFloor), true),
        new CompiledSpritePart(SpritePart.Create(new(-14, -32), false, 205, 1, ActorDepth.BehindRoomInFrontOfFloor), true),
        new CompiledSpritePart(SpritePart.Create(new(-6, -24), false, 189, 1, ActorDepth.BehindRoomInFrontOfFloor), true),
        new CompiledSpritePart(SpritePart.Create(new(-14, -24), false, 188, 1, ActorDepth.BehindRoomInFrontOfFloor), true),
        new CompiledSpritePart(SpritePart.Create(new(2, 32), false, 203, 1, ActorDepth.BehindRoomInFrontOfFloor), true),
        new CompiledSpritePart(SpritePart.Create(new(2, 24), false, 187, 1, ActorDepth.BehindRoomInFrontOfFloor), true)
    ];

    /// <summary>
    /// Static field initializers run in declaration order, so ShortDown and LongDown must stay
    /// above these two lines; otherwise Select would get a null array and the type initializer
    /// would throw.
    /// </summary>
    private static readonly CompiledSpritePart[] ShortUp = [.. ShortDown.Select(Upward)];
    private static readonly CompiledSpritePart[] LongUp = [.. LongDown.Select(Upward)];

    /// <summary>
    /// The with expression keeps every other member of the compiled part and only replaces Part
    /// with its mirrored form.
    /// </summary>
    private static CompiledSpritePart Upward(CompiledSpritePart part)
        => part with
        {
            Part = part.Part.MirroredVertically(PartHeight),
        };

    /// <summary>
    /// Every FileCopyArrowShape named here maps to one of the four arrays; a shape not listed has
    /// no entry.
    /// </summary>
    internal static IReadOnlyDictionary<FileCopyArrowShape, CompiledSpritePart[]> Parts { get; }
        = new Dictionary<FileCopyArrowShape, CompiledSpritePart[]>
        {
            [FileCopyArrowShape.ShortDown] = ShortDown,
            [FileCopyArrowShape.ShortUp] = ShortUp,
            [FileCopyArrowShape.LongDown] = LongDown,
            [FileCopyArrowShape.LongUp] = LongUp,
        };
}

public static partial class FileSelectHelmetSpritemaps
{
    /// <summary>
    /// A frame missing from HelmetSpritemaps throws ArgumentOutOfRangeException instead of falling
    /// back to a default spritemap.
    /// </summary>
    internal static int SpritemapId(FileSelectHelmetFrame frame)
        => FileSelectNativeLayout.HelmetSpritemaps.TryGetValue(frame, out int spritemap)
            ? spritemap
            : throw new ArgumentOutOfRangeException(nameof(frame));
}
