/*
 * Describes which room blocks an enemy projectile's edge covers, and how a block can react to it.
 * Across turns pixel coordinates into a first block plus a count of further blocks. Block then
 * maps an index to a block using the room width.
 */
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Projectiles;

[StateGraph]
readonly partial record struct EnemyProjectileBlockScan
{
    internal EnemyProjectileBlockScan(Position16<RoomBlocks> first, Axis edge, int extraBlocks)
    {
        First = first;
        Edge = edge;
        ExtraBlocks = extraBlocks;
    }

    public Position16<RoomBlocks> First { get; init; }

    public Axis Edge { get; init; }

    public int ExtraBlocks { get; init; }

    internal static EnemyProjectileBlockScan Across(int edgePixel, int spanStartPixel, int spanEndPixel, Axis edge)
    {
        // The face is the block holding the adjusted edge pixel. The span start is adjusted the
        // same way and feeds both the count and the first block.
        int face = RoomGridConversions.PixelToBlock(TerrainScanEdges.Edge(edgePixel));
        int spanLow = TerrainScanEdges.Edge(spanStartPixel);
        int extra = BlockScanCycle.BlocksAfterFirstAcross(spanLow, TerrainScanEdges.Edge(spanEndPixel));
        // A vertical edge passes the span block to Of first and the face second; a horizontal edge
        // swaps them.
        Position16<RoomBlocks> first = edge == Axis.Vertical
            ? Position16<RoomBlocks>.Of(RoomGridConversions.PixelToBlock(spanLow), face)
            : Position16<RoomBlocks>.Of(face, RoomGridConversions.PixelToBlock(spanLow));
        return new(first, edge, extra);
    }

    /// <summary>
    /// A vertical edge steps with BlockAlongRows; any other edge steps with BlockDownRows.
    /// </summary>
    internal Position16<RoomBlocks> Block(int tested, int roomWidth) => Edge == Axis.Vertical
        ? BlockScanCycle.BlockAlongRows(First, roomWidth, tested)
        : BlockScanCycle.BlockDownRows(First, roomWidth, tested);
}

[StateGraph]
internal abstract partial record EnemyProjectileBlockReaction
{
    /// <summary>
    /// The private constructor limits reactions to the nested records.
    /// </summary>
    private EnemyProjectileBlockReaction()
    {
    }

    internal static EnemyProjectileBlockReaction Passes { get; } = new Passing();
    internal static EnemyProjectileBlockReaction StopsAtFace { get; } = new AtFace();

    internal sealed partial record StopsAligned(int Position) : EnemyProjectileBlockReaction;

    private sealed partial record Passing : EnemyProjectileBlockReaction;

    private sealed partial record AtFace : EnemyProjectileBlockReaction;
}
