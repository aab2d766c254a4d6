using System.Diagnostics.CodeAnalysis;
using SuperMetroid.Core.Rooms.Backgrounds;

namespace SuperMetroid.Core.Samus.Abilities;

/// <summary>
/// The block copies the X-ray visor revealed,
/// <b>every copy in its own shape</b>. The shape is the thing:
/// <list type="bullet">
///   <item><see cref="OneBlock"/> – <see cref="XrayRevealCopyShape.CopyOne"/> and
///         <see cref="XrayRevealCopyShape.CopyBrinstar"/>, a single block;</item>
///   <item><see cref="WidePair"/> – <see cref="XrayRevealCopyShape.CopyWide"/>, two
///         blocks side by side;</item>
///   <item><see cref="TallPair"/> – <see cref="XrayRevealCopyShape.CopyTall"/>, two
///         blocks stacked;</item>
///   <item><see cref="SquareOfFour"/> – <see cref="XrayRevealCopyShape.CopySquare"/>,
///         four blocks square.</item>
/// </list>
/// The union therefore names each shape's own slots rather than answering every
/// question with <c>Count</c>.
/// </summary>
public abstract partial record XrayRevealVisualBlocks : IStateGraphNode
{
    /// <summary>
    /// This is built once, on first access. Its counts must match how many blocks each builder in
    /// Copies reads, or ForShape indexes past the list.
    /// </summary>
    private static IdentityTable<XrayRevealCopyShape, int> Counts => field ??= new IdentityTable<XrayRevealCopyShape, int>(new Dictionary<XrayRevealCopyShape, int>
    {
        [XrayRevealCopyShape.CopyOne] = 1, [XrayRevealCopyShape.CopyBrinstar] = 1,
        [XrayRevealCopyShape.CopyWide] = 2, [XrayRevealCopyShape.CopyTall] = 2,
        [XrayRevealCopyShape.CopySquare] = 4,
    });

    /// <summary>
    /// CopyBrinstar builds the same OneBlock as CopyOne, so the result does not keep which of the
    /// two shapes marked it.
    /// </summary>
    private static IdentityTable<XrayRevealCopyShape, Func<IReadOnlyList<RoomCellPicture>, XrayRevealVisualBlocks>> Copies => field ??= new IdentityTable<XrayRevealCopyShape, Func<IReadOnlyList<RoomCellPicture>, XrayRevealVisualBlocks>>(new Dictionary<XrayRevealCopyShape, Func<IReadOnlyList<RoomCellPicture>, XrayRevealVisualBlocks>>
    {
        [XrayRevealCopyShape.CopyWide] = blocks => Wide(blocks[0], blocks[1]),
        [XrayRevealCopyShape.CopyTall] = blocks => Tall(blocks[0], blocks[1]),
        [XrayRevealCopyShape.CopySquare] = blocks => Square(blocks[0], blocks[1], blocks[2], blocks[3]),
        [XrayRevealCopyShape.CopyOne] = blocks => One(blocks[0]),
        [XrayRevealCopyShape.CopyBrinstar] = blocks => One(blocks[0]),
    });

    /// <summary>
    /// The private constructor lets only the nested records derive, so the union stays closed to
    /// these four shapes.
    /// </summary>
    private XrayRevealVisualBlocks()
    {
    }

    /// <summary>Builds one shape's copies, <b>from the shape that marked them</b>.</summary>
    public static XrayRevealVisualBlocks ForShape(XrayRevealCopyShape shape, IReadOnlyList<RoomCellPicture> blocks)
    {
        Ensure.NotNull(blocks);
        if (blocks.Count != CountFor(shape)) // an X-ray reveal always shows this many of its shape
        {
            // For example, CopySquare with 3 blocks throws, naming 4 expected and 3 given.
            throw new InvalidDataException($"An X-ray {shape} reveal shows {CountFor(shape)} blocks, not {blocks.Count}.");
        }
        // The count check above keeps each builder's indexes in range. Each builder passes the
        // blocks in list order, so InReadingOrder of the result gives back the input order.
        return Copies[shape](blocks);
    }

    /// <summary>As many blocks as the shape reveals – 1, 2 or 4.</summary>
    public static int CountFor(XrayRevealCopyShape shape)
    {
        return Counts[shape];
    }

    public abstract RoomCellPicture TopLeft { get; }
    public abstract IReadOnlyList<RoomCellPicture> InReadingOrder { get; }

    internal static OneBlock One(RoomCellPicture block)
    {
        return new OneBlock(block);
    }

    internal static WidePair Wide(RoomCellPicture left, RoomCellPicture right)
    {
        return new WidePair(left, right);
    }

    public static XrayRevealVisualBlocks Tall(RoomCellPicture top, RoomCellPicture bottom)
    {
        return new TallPair(top, bottom);
    }

    internal static SquareOfFour Square(RoomCellPicture topLeft, RoomCellPicture topRight, RoomCellPicture bottomLeft,
        RoomCellPicture bottomRight)
    {
        return new SquareOfFour(topLeft, topRight, bottomLeft, bottomRight);
    }

    public sealed partial record OneBlock(RoomCellPicture Block) : XrayRevealVisualBlocks
    {
        public override RoomCellPicture TopLeft => Block;
        public override IReadOnlyList<RoomCellPicture> InReadingOrder => [Block];
    }

    public sealed partial record WidePair(RoomCellPicture Left, RoomCellPicture Right) : XrayRevealVisualBlocks
    {
        public override RoomCellPicture TopLeft => Left;
        public override IReadOnlyList<RoomCellPicture> InReadingOrder => [Left, Right];
    }

    public sealed partial record TallPair(RoomCellPicture Top, RoomCellPicture Bottom) : XrayRevealVisualBlocks
    {
        public override RoomCellPicture TopLeft => Top;
        public override IReadOnlyList<RoomCellPicture> InReadingOrder => [Top, Bottom];
    }

    public sealed partial record SquareOfFour(RoomCellPicture UpperLeft, RoomCellPicture UpperRight,
        RoomCellPicture LowerLeft, RoomCellPicture LowerRight) : XrayRevealVisualBlocks
    {
        public override RoomCellPicture TopLeft => UpperLeft;
        /// <summary>
        /// Reading order goes row by row: the upper row left to right, then the lower row. It
        /// matches Square's parameter order.
        /// </summary>
        public override IReadOnlyList<RoomCellPicture> InReadingOrder => [UpperLeft, UpperRight, LowerLeft, LowerRight];
    }
}
