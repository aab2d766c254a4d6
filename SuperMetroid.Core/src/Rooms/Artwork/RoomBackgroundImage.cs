using System.Collections.Immutable;
using System.IO;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Rooms.Backgrounds;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Rooms.Scrolling;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Rooms.Artwork;

/// <summary>
///     One cell of a room background that does not look like the rest of its picture. A window
///     lit or darkened, for example. Where a background has no such cells the editor can show it
///     as it is; where it has some, it has to show the cell's own frame when its inputs hold.
/// </summary>
public sealed partial record RoomBackgroundCell
{
    /// <summary>
    /// The cell index is not checked here. It is checked against a background's cell count only
    /// when the cell is passed to RoomBackgroundImage.
    /// </summary>
    public RoomBackgroundCell(int Cell, string Picture, ImmutableArray<AppearanceInput> Inputs)
    {
        this.Cell = Cell;
        this.Picture = Picture;
        this.Inputs = Inputs;
    }

    /// <summary>
    ///     The cell's place in the background's image, counted left to right, top to bottom.
    /// </summary>
    public int Cell { get; init; }

    /// <summary>
    ///     The frame of the background's own sheet the cell draws.
    /// </summary>
    public string Picture { get; init; }

    /// <summary>The circumstances that put the cell there.</summary>
    public ImmutableArray<AppearanceInput> Inputs { get; init; }
}

/// <summary>
///     A background itself, as a picture to draw - the image every room it is with is meant to
///     fill.
/// </summary>
public sealed partial class RoomBackgroundImage
{
    /// <summary>
    ///     The frame, within the background's sheet, that holds the background's picture.
    /// </summary>
    public const string FrameName = "image";

    /// <summary>A background's image assembles out of 16 by 16 cells.</summary>
    internal const int CellPixels = 16;

    public RoomBackgroundImage(
        string name,
        SpriteSheet sheet,
        Extent16<ImagePixels> size,
        IEnumerable<RoomBackgroundCell> cells)
    {
        // The name is checked first because every later error message quotes it.
        ArgumentException.ThrowIfNullOrEmpty(name);
        // A zero side is refused on its own because 0 % 16 is 0. A 256x224 background passes and
        // is 16 by 14 cells.
        if (size.X == 0 || size.X % CellPixels != 0 || size.Y == 0 || size.Y % CellPixels != 0)
            throw new InvalidDataException(
                $"Room background {name} is {size.X}x{size.Y}, not whole cells across and down.");

        Ensure.NotNull(sheet);
        var picture = sheet.Picture(FrameName);
        // Every part of the frame must be exactly the background's size, so cells line up the same
        // way in each part. A frame with no parts passes this check.
        foreach (var part in picture.Parts)
            if (part.Size != size)
                throw new InvalidDataException(
                    $"Room background {name}'s picture has a {part.Size.X}x{part.Size.Y} part, not {size.X}x{size.Y}.");

        Name = name;
        Sheet = sheet;
        Picture = picture;
        Size = size;
        // Both divisions are exact after the check above, so 256x224 gives 16 * 14 = 224 cells.
        CellCount = size.X / CellPixels * (size.Y / CellPixels);

        // The cells are copied, so later changes to the caller's sequence do not reach this
        // background, and the sequence is enumerated only once.
        var kept = new List<RoomBackgroundCell>();
        kept.AddRange(Ensure.NotNull(cells));
        Cells = new EquatableReadOnlyList<RoomBackgroundCell>(kept);
        // Cell indices must lie in 0 to CellCount - 1 and appear at most once, so each cell has at
        // most one changing entry. An empty list passes.
        if (Cells.Any(cell => cell.Cell < 0 || cell.Cell >= CellCount) ||
            Cells.DistinctBy(cell => cell.Cell).Count() != Cells.Count)
            throw new InvalidDataException(
                $"Room background {name} records a changing cell outside its {CellCount} cells, or one twice.");
    }

    /// <summary>What this background is called within its world's library of room backgrounds.</summary>
    public string Name { get; }

    /// <summary>The background's own sheet.</summary>
    public SpriteSheet Sheet { get; }

    /// <summary>The frame within the sheet a whole image assembles from.</summary>
    public LayeredPicture Picture { get; }

    /// <summary>How big the background is across and down, whole in 16-pixel cells.</summary>
    public Extent16<ImagePixels> Size { get; }

    /// <summary>How many cells make it up - its width in cells, times its height in cells.</summary>
    public int CellCount { get; }

    /// <summary>The cells that do not look like the picture they make up - each with the frame it draws and what puts it there.</summary>
    public IReadOnlyList<RoomBackgroundCell> Cells { get; }

    /// <summary>
    ///     The name a scrolling sky's image is stored under, in the <see cref="SpriteSheets" /> a
    ///     library shares - one per distinct sky and block table, since a sky's pixels come out
    ///     differently over differently numbered blocks.
    /// </summary>
    public static string SkyNameOf(ScrollingSky sky, TilesetDefinition tileset) =>
        "Sky" + ScrollingSkyKeys.Installed.Of(sky) + "." + RoomBlockSheet.NameOf(tileset);

    /// <summary>
    ///     The name a background's image is stored under, in the <see cref="SpriteSheets" /> a
    ///     library shares.
    /// </summary>
    public static string NameOf(
        LibraryBackground background, LibraryBackgroundPicture picture, TilesetDefinition tileset) =>
        Ensure.NotNull(background).Name +
        (Ensure.NotNull(picture) is LibraryBackgroundPicture.DoorPicture door ? "." + door.Door.Name : "") +
        "." + RoomBlockSheet.NameOf(tileset);
}
