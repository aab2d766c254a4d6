using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Rooms;
using SuperMetroid.AssetExtraction.Video;
using SuperMetroid.Core;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Enemies.BossBodies;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.AssetExtraction.Bosses;

/// <summary>
/// One boss room's background-level body pictures and the frames that show them.
///
/// <para>Every body picture is a window over the room's own CRE, painted with that room's CGRAM rows.</para>
/// </summary>
internal sealed partial class BossBodyPainter : IStateGraphNode
{
    private readonly Dictionary<BgArtworkIdentity, ReadOnlyMemory<byte>> bytes;
    private readonly List<BossBodyPicture> pictures = [];
    private readonly Dictionary<string, ComposedBossBodyFrame> frames = new(StringComparer.Ordinal);
    private readonly BossRoomCharacters room;
    private readonly RgbColor[] colours;

    private readonly BossBodyOwner owner;

    public BossBodyPainter(BossBodyOwner owner, BossRoomCharacters room, RgbColor[] colours)
    {
        this.owner = owner;
        this.room = room;
        this.colours = colours;
        // Each upload's bytes are keyed by artwork identity. Static loads and every animated
        // placement feed one table, and when an identity is uploaded more than once only its first
        // bytes are kept.
        bytes = Ensure.NotNull(room, nameof(room)).Loaded.Concat(room.Animated.Select(frame => frame.Placement))
            .GroupBy(upload => upload.Identity).ToDictionary(group => group.Key, group => group.First().Bytes);
    }

    /// <summary>
    /// Records one body frame. A cell over a character the room replaces after its
    /// background has loaded refuses <i>here</i>, where the offender is still attached to its frame.
    /// </summary>
    internal void Add(BossBodyFrameSource frame)
    {
        Ensure.NotNull(frame, nameof(frame));
        if (frame.Cells.Count == 0)
            throw new InvalidDataException($"{owner}'s body frame {frame.Name} writes nothing.");
        // The rebinding check runs here rather than at compose time so the error can name the
        // frame.
        foreach (BackgroundTile tile in frame.Cells.Values)
            if (room.Rebound.Any(upload => upload.Covers(BgCharacterSet.Tiles, tile.Tile)))
                throw new InvalidDataException($"{owner}'s body frame {frame.Name} reads character " +
                                               $"{tile.Tile}, which its room rebinds after loading.");
        // A frame may only select animation frames that some room placement actually paints.
        foreach (ArtworkFrame selected in frame.Selected.Values)
            if (!room.Animated.Any(placement => placement.Frame == selected))
                throw new InvalidDataException(
                    $"{owner}'s body frame {frame.Name} is pictured under {selected.Animation.Name} " +
                    $"{selected.Name}, which its room does not paint.");
        // A frame whose cells all read nothing draws no picture and is registered over no picture.
        ComposedBossBodyPicture? picture = ShowsAnything(frame)
            ? new ComposedBossBodyPicture(AddPicture(frame), DepthOf(frame))
            : null;
        // The frame's corner is its leftmost cell's left edge plus its picture shift, moved by the boss's area.
        Position16<BackgroundPixels> corner = CornerOf(frame.Cells) + frame.PictureShift;
        Offset16<RoomPixels> area = BossBodySourceDefinitions.AreaFromBoss[owner];
        // The scroll is the frame's corner, already moved by its picture shift, plus the boss's
        // area.
        Offset16<RoomPixels> scroll = Offset16<RoomPixels>.Of(corner.X + area.X, corner.Y + area.Y);
        if (!frames.TryAdd(frame.Name, new ComposedBossBodyFrame(frame.Name, picture, scroll)
                           { Dissolve = frame.Dissolve }))
            throw new InvalidDataException($"{owner}'s body sheet repeats frame {frame.Name}.");
    }

    private BossBodyDepth DepthOf(BossBodyFrameSource frame)
    {
        bool high = false;
        bool low = false;
        foreach (BackgroundTile cell in frame.Cells.Values)
            if (Character(cell.Tile, ShownUnder(frame, cell.Tile)).Span.IndexOfAnyExcept((byte)0) >= 0)
            {
                high |= cell.HighPriority;
                low |= !cell.HighPriority;
            }
        if (high && low)
            throw new InvalidDataException($"{owner}'s body frame {frame.Name} is written partly in front " +
                                           "of the sprites and partly behind them.");
        return high ? BossBodyDepth.InFrontOfSprites : BossBodyDepth.BehindSprites;
    }

    internal ComposedBossBodySheet Compose(BackgroundTile blank)
    {
        // The blank fills wherever no frame writes, so it must read a character that never changes
        // and is wholly transparent.
        if (room.Rebound.Any(upload => upload.Covers(BgCharacterSet.Tiles, blank.Tile)) ||
            AnimationOf(blank.Tile) != null)
            throw new InvalidDataException($"{owner}'s blank reads character {blank.Tile}, which its room " +
                                           "rebinds or animates.");
        if (Character(blank.Tile, null).Span.IndexOfAnyExcept((byte)0) >= 0)
            throw new InvalidDataException($"{owner}'s blank character {blank.Tile} shows something, but " +
                                           "a body shows nothing where no frame covers it.");
        // Pictures of the same content share one place on the sheet.
        Dictionary<BossBodyPicture, int> pictureIndex = new(BossBodyPictureContent.Instance);
        List<BossBodyPicture> window = [];
        int[] placed = new int[pictures.Count];
        for (int index = 0; index < pictures.Count; index++)
        {
            // Equality here is by picture content, not by name. placed maps every picture to the
            // index of its shared window entry.
            if (!pictureIndex.TryGetValue(pictures[index], out int found))
            {
                found = window.Count;
                pictureIndex.Add(pictures[index], found);
                window.Add(pictures[index]);
            }
            placed[index] = found;
        }
        // A slot is as wide as the widest picture. For example, a widest picture of 12 columns
        // gives a 96-pixel slot.
        int slot = window.Count == 0 ? 8 : window.Max(place => place.Columns) * 8;
        // Slots per sheet row are capped so the sheet stays within 8192 pixels, and never exceed
        // the picture count. With 96-pixel slots that cap is 85, and it is at least one.
        int perRow = Math.Max(1, Math.Min(8192 / slot, window.Count));
        int[] filled = new int[perRow];
        Position16<ImagePixels>[] corners = new Position16<ImagePixels>[window.Count];
        for (int index = 0; index < window.Count; index++)
        {
            // Each picture drops into the slot column filled least so far, which keeps the
            // columns' heights close. filled counts 8-pixel rows.
            int row = Array.IndexOf(filled, filled.Min());
            // 1024 rows of 8 pixels is the 8192-pixel height limit.
            if (filled[row] + window[index].Rows > 1024)
                throw new InvalidDataException($"{owner}'s body pictures need more than one " +
                                               "8192-pixel sheet.");
            // Duplicates are never placed. Only the first picture of each content gets a corner.
            corners[index] = new Position16<ImagePixels>(row * slot, filled[row] * 8);
            filled[row] += window[index].Rows;
        }
        RoomTileCanvas canvas = new(new Extent16<ImagePixels>(perRow * slot,
            Math.Max(1, filled.Max()) * 8));
        ImageColourGroups[] groups = new ImageColourGroups[window.Count];
        for (int picture = 0; picture < window.Count; picture++)
            foreach (BossBodyPaintedCell cell in window[picture].Cells)
                groups[picture] = ImageColourGroupPainting.Union(groups[picture],
                    canvas.PaintTile(corners[picture].X + cell.Column * 8,
                        corners[picture].Y + cell.Row * 8, cell.Tile, cell.Character.Span,
                        colours));
        Dictionary<string, SpriteSheetFrameDocument> framesByName = new(StringComparer.Ordinal);
        for (int index = 0; index < pictures.Count; index++)
        {
            BossBodyPicture picture = pictures[index];
            int shared = placed[index];
            // Every picture keeps its own named entry, even a duplicate, but it points at its
            // shared place and colour groups.
            framesByName.Add(picture.Name, new SpriteSheetFrameDocument
            {
                Corner = corners[shared],
                Size = new Extent16<ImagePixels>(picture.Columns * 8,
                    picture.Rows * 8),
                Origin = default,
                ColourGroups = groups[shared]
            });
        }
        return new ComposedBossBodySheet(
            owner, canvas.ToRoomSheet(colours, framesByName, SpriteImageColours.Background), frames);
    }

    /// <summary>
    /// A body tilemap word's cell, from its index: screens of 32x32 cells, two screens to a row.
    /// </summary>
    internal static Position16<BackgroundPixels> PixelOf(int cell)
    {
        // For example, cell 1100 is row 34, column 12, screen 1, which gives pixel (256 + 96, 0 +
        // 16) = (352, 16).
        int row = cell / 32;
        int column = cell % 32;
        int screen = row / 32;
        int span = 256;
        return new Position16<BackgroundPixels>((screen % 2) * span + column * 8,
                                                screen / 2 * span +
                                                row % 32 * 8);
    }

    /// <summary>
    /// The pixel rectangle a frame's cells cover, from its leftmost, topmost cell to the far edge of its
    /// rightmost, bottommost one. A cell is the 8x8 block of image it paints.
    /// </summary>
    internal static Extent16<ImagePixels> PictureSizeOf(SortedDictionary<int, BackgroundTile> cells)
    {
        Position16<BackgroundPixels> corner = CornerOf(cells);
        Position16<BackgroundPixels>[] all = cells.Keys.Select(PixelOf).ToArray();
        // The +8 covers the far cell's own width. Cells at x 16 through 40 give a width of 32.
        return new Extent16<ImagePixels>(all.Max(at => at.X) - corner.X + 8,
                                         all.Max(at => at.Y) - corner.Y + 8);
    }

    /// <summary>The left, top corner of a set of body cells.</summary>
    internal static Position16<BackgroundPixels> CornerOf(SortedDictionary<int, BackgroundTile> cells)
    {
        Position16<BackgroundPixels>[] all = cells.Keys.Select(PixelOf).ToArray();
        return new Position16<BackgroundPixels>(all.Min(corner => corner.X), all.Min(corner => corner.Y));
    }

    /// <summary>
    /// Whether a frame paints anything: whether any of its cells reads a character with a pixel that is
    /// not transparent.
    /// </summary>
    private bool ShowsAnything(BossBodyFrameSource frame)
    {
        foreach (BackgroundTile cell in frame.Cells.Values)
            if (Character(cell.Tile, ShownUnder(frame, cell.Tile)).Span.IndexOfAnyExcept((byte)0) >= 0)
                return true;
        return false;
    }

    private string AddPicture(BossBodyFrameSource frame)
    {
        Position16<BackgroundPixels> corner = CornerOf(frame.Cells);
        List<BossBodyPaintedCell> painted = new(frame.Cells.Count);
        foreach ((int at, BackgroundTile tile) in frame.Cells)
        {
            Position16<BackgroundPixels> point = PixelOf(at);
            // Cell coordinates are in 8-pixel cells, measured from the picture's corner.
            painted.Add(new BossBodyPaintedCell((point.X - corner.X) / 8,
                                                (point.Y - corner.Y) / 8,
                                                tile, Character(tile.Tile, ShownUnder(frame, tile.Tile))));
        }
        Extent16<ImagePixels> size = PictureSizeOf(frame.Cells);
        // The picture's width and height are stored in whole cells.
        pictures.Add(new BossBodyPicture(frame.Name, size.X / 8, size.Y / 8,
                                        painted));
        return frame.Name;
    }

    /// <summary>
    /// The frame a cell's character is pictured under, if an animation paints that character and the
    /// body frame selects one of that animation's frames.
    /// </summary>
    private ArtworkFrame? ShownUnder(BossBodyFrameSource frame, int character)
    {
        ArtworkAnimation? animation = AnimationOf(character);
        return animation != null && frame.Selected.TryGetValue(animation.Value, out ArtworkFrame selected)
            ? selected : null;
    }

    private ReadOnlyMemory<byte> Character(int character, ArtworkFrame? frame)
    {
        // An animated placement is used only when the body frame selects that animation frame.
        // Otherwise the character is read from the room's static content.
        AnimatedCharacterPlacement? placement = frame == null ? null : room.Animated.FirstOrDefault(
            placement => placement.Frame == frame && placement.Placement.Covers(BgCharacterSet.Tiles, character));
        BgArtworkShown shown;
        if (placement != null)
            shown = placement.Placement.ShownAt(character);
        else if (!room.Content.TryShowing(BgCharacterSet.Tiles, character, 1, out shown))
            throw new InvalidDataException($"{owner}'s body reads character {character}, which its room " +
                                           "loads nothing over.");
        if (!bytes.TryGetValue(shown.Artwork, out ReadOnlyMemory<byte> word))
            throw new InvalidDataException($"{owner}'s body shows {shown.Artwork.Name}, whose characters " +
                                           "are not installed.");
        // WordOffset counts two-byte words, so it is doubled into a byte offset. Each character is
        // the 32 bytes that follow it.
        return word.Slice(shown.WordOffset * 2, 32);
    }

    /// <summary>
    /// The animation that paints a character, if any. At most one: a character painted by more than one
    /// animation is refused.
    /// </summary>
    private ArtworkAnimation? AnimationOf(int character)
    {
        // Distinct counts several placements of the same animation once, so only different
        // animations over one character are refused.
        ArtworkAnimation[] found = room.Animated.Where(placement =>
                placement.Placement.Covers(BgCharacterSet.Tiles, character))
            .Select(placement => placement.Frame.Animation).Distinct().ToArray();
        return found.Length switch
        {
            0 => null,
            1 => found[0],
            _ => throw new InvalidDataException($"{owner}'s body reads character {character}, which " +
                                                $"{found.Length} animations paint.")
        };
    }
}
