namespace SuperMetroid.Core.Spatial;

/// <summary>Arithmetic between a pixel and the block grid or screen grid containing it.</summary>
/// <remarks>The single-coordinate helpers take and give plain numbers rather than
/// <see cref="RoomBlocks"/> or <see cref="RoomScreens"/> values.</remarks>
public static partial class RoomGridConversions
{
    /// <summary>Blocks along a screen's width and height.</summary>
    public const int BlocksPerScreen = 16;

    /// <summary>The bits of a pixel coordinate that fall within one screen.</summary>
    private const int ScreenPixelBits = 8;

    /// <summary>
    /// 256 pixels, the same as BlocksPerScreen × BlockPixels (16 × 16), so shifting by
    /// ScreenPixelBits converts between pixels and screens.
    /// </summary>
    private const int ScreenPixels = 1 << ScreenPixelBits;

    /// <summary>Pixels along a block's width and height.</summary>
    public const int BlockPixels = 16;

    /// <summary>The room's largest x or y.</summary>
    public const int LastPixel = ushort.MaxValue;

    private const int HalfBlockPixels = BlockPixels / 2;

    /// <summary>
    /// Coordinates are never negative, so truncating division is a floor: pixel (31, 47) lies in
    /// block (1, 2).
    /// </summary>
    public static Position16<RoomBlocks> ToRoomBlock(this Position16<RoomPixels> position)
        => new(position.X / BlockPixels, position.Y / BlockPixels);

    /// <summary>
    /// The unchecked cast keeps only the low sixteen bits before the checked constructor sees the
    /// value, so block 4097 × 16 = 65552 becomes pixel 16 rather than throwing.
    /// </summary>
    public static Position16<RoomPixels> ToRoomPixels(this Position16<RoomBlocks> block)
        => new((ushort) (block.X * BlockPixels), (ushort) (block.Y * BlockPixels));

    /// <summary>The top-left pixel of a screen within the room.</summary>
    public static Position16<RoomPixels> ToRoomPixels(this Position16<RoomScreens> screen)
        => new((ushort) (screen.X * ScreenPixels), (ushort) (screen.Y * ScreenPixels));

    /// <summary>
    /// Not validated: screen 3 gives 768, and a negative screen gives a negative pixel.
    /// </summary>
    public static int ScreenToPixels(int screen) => screen * ScreenPixels;

    /// <summary>
    /// RequirePixel ensures a non-negative input, so shifting right by 8 equals dividing by 256:
    /// pixel 700 is in screen 2.
    /// </summary>
    public static int PixelToScreen(int pixel) => RequirePixel(pixel) >> ScreenPixelBits;

    /// <summary>The pixel coordinate at which the screen holding this pixel begins.</summary>
    public static int ScreenStart(int pixel) => PixelToScreen(pixel) << ScreenPixelBits;

    /// <summary>Where this pixel falls within its screen.</summary>
    public static int OffsetWithinScreen(int pixel) => RequirePixel(pixel) - ScreenStart(pixel);

    /// <summary>Where this pixel falls within its block, so its right and bottom edges fall at
    /// <see cref="BlockPixels"/> - 1.</summary>
    /// <remarks>The pixel is taken as sixteen bits, so a negative one wraps first.</remarks>
    public static int OffsetWithinBlock(int pixel) => (ushort) pixel % BlockPixels;

    /// <summary>How many pixels short of this pixel's block end it falls, for a block drawn mirrored.</summary>
    public static int OffsetFromBlockEnd(int pixel) => BlockPixels - 1 - OffsetWithinBlock(pixel);

    /// <summary>The pixel coordinate at which the block holding this pixel begins.</summary>
    public static int BlockStart(int pixel) => RequirePixel(pixel) - OffsetWithinBlock(pixel);

    /// <summary>The last pixel coordinate of the block holding this one.</summary>
    public static int BlockEnd(int pixel) => BlockStart(pixel) + BlockPixels - 1;

    /// <summary>The first pixel coordinate of the block beyond the one holding this pixel.</summary>
    public static int NextBlockStart(int pixel) => BlockStart(pixel) + BlockPixels;

    /// <summary>
    /// Mirrored offsets count from the block's far edge: an offset of 3 becomes 12.
    /// </summary>
    public static int OffsetWithinBlock(int pixel, bool mirrored)
        => mirrored ? OffsetFromBlockEnd(pixel) : OffsetWithinBlock(pixel);

    /// <summary>The pixel at the centre of the block holding this one.</summary>
    internal static int BlockCentre(int pixel) => BlockStart(pixel) + BlockPixels / 2;

    /// <summary>The pixel at the centre of the block holding this one, on both axes.</summary>
    public static Position16<RoomPixels> ToBlockCentre(this Position16<RoomPixels> position)
        => new(BlockCentre(position.X), BlockCentre(position.Y));

    /// <summary>Whether the pixel falls in the block's second half.</summary>
    public static bool InSecondHalfOfBlock(int pixel) => OffsetWithinBlock(pixel) >= BlockPixels / 2;

    /// <summary>Where the pixel falls within its half block.</summary>
    public static int OffsetWithinHalfBlock(int pixel) => OffsetWithinBlock(pixel) % (BlockPixels / 2);

    /// <summary>How many pixels short of this pixel's half-block end it falls, as
    /// <see cref="OffsetFromBlockEnd"/> is of its block end.</summary>
    public static int OffsetFromHalfBlockEnd(int pixel) => BlockPixels / 2 - 1 - OffsetWithinHalfBlock(pixel);

    /// <summary>The pixel coordinate at which the half block holding this pixel begins.</summary>
    public static int HalfBlockStart(int pixel) => RequirePixel(pixel) - pixel % (BlockPixels / 2);

    /// <summary>The last pixel coordinate of the half block holding this one, as <see cref="BlockEnd"/>
    /// is the last of a whole block's.</summary>
    public static int HalfBlockEnd(int pixel) => HalfBlockStart(pixel) + BlockPixels / 2 - 1;

    /// <summary>The half block holding the given pixel, halves numbered from the origin block's left:
    /// block <c>0</c>'s left half is <c>0</c>, its right half <c>1</c>, the left block's right half
    /// is <c>-1</c>.</summary>
    public static int HalfBlockOf(int pixel)
    {
        // Unlike RequirePixel, this accepts negative pixels down to short.MinValue, so halves left
        // of the origin can be numbered.
        var p = Ensure.BetweenInclusive(short.MinValue, LastPixel, pixel, nameof(pixel));
        // C# division truncates toward zero, so negatives are first moved down by 7 to get a
        // floor. Pixel -1 gives -8 / 8 = -1, pixel -8 gives -15 / 8 = -1, and pixel -9 gives -16 /
        // 8 = -2.
        return p >= 0 ? p / (BlockPixels / 2) : (p - (BlockPixels / 2 - 1)) / (BlockPixels / 2);
    }

    /// <summary>Whether the given half block is the second half of its block.</summary>
    public static bool IsBlockSecondHalf(int halfBlock) => halfBlock % 2 != 0;

    /// <summary>The block grid column containing the given pixel coordinate, which need not lie on
    /// a block boundary.</summary>
    public static int PixelToBlock(int pixel) => RequirePixel(pixel) / BlockPixels;

    /// <summary>The number of whole blocks in the given number of pixels.</summary>
    public static int WholeBlocksIn(int pixels) => RequirePixel(pixels) / BlockPixels;

    /// <summary>The number of screens a block grid extent requires.</summary>
    public static int ScreensCovering(int blocks)
        => (Ensure.BetweenInclusive(0, LastPixel, blocks, nameof(blocks)) + (BlocksPerScreen - 1)) / BlocksPerScreen;

    /// <summary>The block boundary nearest the given pixel, where the eight-pixel midpoint falls into
    /// the block it would otherwise open rather than the one it closes.</summary>
    public static int NearestBlockBoundary(int pixel) => (RequirePixel(pixel) + BlockPixels / 2) / BlockPixels * BlockPixels;

    /// <summary>The centre of the block reached by a displacement of whole pixels, measured from the
    /// block containing the origin.</summary>
    public static int BlockStepCentre(int displacement)
    {
        // A displacement may be negative, so it is limited to the signed sixteen-bit range.
        var d = Ensure.BetweenInclusive(short.MinValue, short.MaxValue, displacement, nameof(displacement));
        // C# % keeps the dividend's sign, so adding 16 and taking % again gives a remainder from 0
        // to 15. d = -3 has remainder 13, so the result is -3 - 13 + 8 = -8. d = 20 gives 20 - 4 +
        // 8 = 24.
        return d - ((d % BlockPixels + BlockPixels) % BlockPixels) + BlockPixels / 2;
    }

    /// <summary>Which row of blocks within its screen the given pixel falls in, 0 to 15.</summary>
    public static int BlockRowWithinScreen(int pixel) => OffsetWithinScreen(pixel) / BlockPixels;

    /// <summary>Whether a pixel&#x27;s offset within its screen falls on the screen&#x27;s bottom
    /// block row.</summary>
    public static bool LiesOnScreensBottomBlockRow(int pixel) => BlockRowWithinScreen(pixel) == BlocksPerScreen - 1;

    /// <summary>Validates a pixel coordinate from zero through <see cref="LastPixel"/>.</summary>
    private static int RequirePixel(int pixel) => Ensure.BetweenInclusive(0, LastPixel, pixel, nameof(pixel));

    /// <summary>The block grid extent of an extent measured in screens.</summary>
    public static Extent16<RoomBlocks> ToRoomBlocks(this Extent16<RoomScreens> size)
        => checked(new Extent16<RoomBlocks>((ushort) (size.X * BlocksPerScreen), (ushort) (size.Y * BlocksPerScreen)));
}
