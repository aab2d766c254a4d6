using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using SuperMetroid.Core.Rooms.Backgrounds;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Samus.Abilities;

/// <summary>
/// The blocks the X-ray has revealed, over the area it scans.
/// </summary>
[StateGraph]
public sealed partial class XrayRevealGrid : IStateGraphNode
{
    /// <summary>
    /// The blocks the scan covers.
    /// </summary>
    public static Extent16<RoomBlocks> Size => XrayRevealDefinitions.GridSize;

    /// <summary>
    /// Every place, in reading order, for acting on each of them once.
    /// </summary>
    [StateGraphIgnore]
    public static ImmutableArray<Position16<RoomBlocks>> Places { get; }
        = Enumerable
            .Range(0, Size.Y)
            .SelectMany(row => Enumerable.Range(0, Size.X), (row, column) => Position16<RoomBlocks>.Of(column, row))
            .ToArray()
            .ToImmutableArray();

    /// <summary>
    /// Indexed by column first, then row.
    /// </summary>
    private readonly RevealedBlock?[,] blocks;

    /// <summary>
    /// Creates a scan of blocks that reveal nothing.
    /// </summary>
    public XrayRevealGrid()
    {
        // Every place starts as null, which reveals nothing.
        blocks = new RevealedBlock?[Size.X, Size.Y];
    }

    private XrayRevealGrid(XrayRevealGrid source)
    {
        // The copy gets its own array, so showing a block on one grid leaves the other unchanged.
        blocks = (RevealedBlock?[,])source.blocks.Clone();
    }

    /// <param name="place">
    /// The place within the scan.
    /// </param>
    public RevealedBlock? this[Position16<RoomBlocks> place]
    {
        get
        {
            // Reading outside the scan throws, whereas writing outside it is silently ignored.
            if (!Size.Contains(place))
            {
                throw new ArgumentOutOfRangeException(
                    nameof(place), place, "The place lies outside the X-ray reveal.");
            }

            return blocks[place.X, place.Y];
        }
    }

    /// <summary>
    /// The blocks in reading order.
    /// </summary>
    public IEnumerable<RevealedBlock?> Blocks => Places.Select(place => blocks[place.X, place.Y]);

    internal void Show(Position16<RoomBlocks> place, RevealedBlock? block)
    {
        if (Size.Contains(place))
        {
            // Places past the edge are dropped here, which is how parts of two- and four-picture
            // blocks that spill off the grid are discarded.
            blocks[place.X, place.Y] = block;
        }
    }

    internal XrayRevealGrid Copy() => new(this);
}
