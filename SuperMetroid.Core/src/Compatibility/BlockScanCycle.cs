using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Compatibility;

/// <summary>
/// How a block that repeats in a column or along the rows is found again at a given position, wrapping as it goes.
/// </summary>
public static partial class BlockScanCycle
{
    /// <summary>
    /// The end pixel must lie in 0..65535. The pixel difference is wrapped into that range, so an
    /// end before the start's block counts round the span: a block starting at 65520 with end 16
    /// gives 32 pixels.
    /// </summary>
    private const int SpanPixels = 65536;
    /// <summary>
    /// The double modulo keeps negative counts in range, since C# % keeps the dividend's sign: -1
    /// gives 255, 256 gives 0.
    /// </summary>
    private const int Places = 256;
    /// <summary>
    /// Reached accepts only non-negative counts and reduces them modulo 32768, so 32770 lands on
    /// the same block as 2.
    /// </summary>
    private const int BlocksAlongRows = 32768;

    /// <summary>How many whole blocks there are from a block's start to the span's end pixel, wrapping around at the end of the
    /// span.</summary>
    public static int BlocksAfterFirstAcross(int spanStartPixel, int spanEndPixel) =>
        RoomGridConversions.WholeBlocksIn(
            ((Ensure.BetweenInclusive(0, SpanPixels - 1, spanEndPixel, nameof(spanEndPixel))
                - RoomGridConversions.BlockStart(spanStartPixel)) % SpanPixels + SpanPixels) % SpanPixels);

    /// <summary>A block count wrapped into the range of places, negative counts included.</summary>
    public static int Within(int blocks) => ((blocks % Places) + Places) % Places;

    /// <summary>The block reached a given number of steps along the rows from a position whose row is wrapped first.</summary>
    public static Position16<RoomBlocks> BlockAlongRows(Position16<RoomBlocks> start, int roomWidth, int step) =>
        Reached(RoomReadingOrder.PlaceStepped(CycleStart(start), Offset16<RoomBlocks>.Of(Ensure.AtLeastZero(step, nameof(step)), 0), roomWidth), roomWidth);

    /// <summary>The block reached a given number of rows down from a position whose row is wrapped first.</summary>
    public static Position16<RoomBlocks> BlockDownRows(Position16<RoomBlocks> start, int roomWidth, int step) =>
        Reached(RoomReadingOrder.PlaceStepped(CycleStart(start), Offset16<RoomBlocks>.Of(0, Ensure.AtLeastZero(step, nameof(step))), roomWidth), roomWidth);

    /// <summary>The block reached by applying a step link to a position, wrapped.</summary>
    public static Position16<RoomBlocks> LinkedBlock(Position16<RoomBlocks> block, Offset16<RoomBlocks> link, int roomWidth) =>
        Reached(RoomReadingOrder.PlaceStepped(block, link, roomWidth), roomWidth);

    /// <summary>The position with its row wrapped within the range of places.</summary>
    private static Position16<RoomBlocks> CycleStart(Position16<RoomBlocks> start) => start.WithY(Within(start.Y));

    /// <summary>The block a block count reaches, wrapped.</summary>
    private static Position16<RoomBlocks> Reached(int blocks, int roomWidth) =>
        RoomReadingOrder.BlockAt(Ensure.AtLeastZero(blocks, nameof(blocks)) % BlocksAlongRows, roomWidth);
}
