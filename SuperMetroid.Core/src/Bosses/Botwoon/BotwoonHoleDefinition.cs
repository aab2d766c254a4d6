using System.Diagnostics.CodeAnalysis;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.Botwoon;

/// <summary>
/// One hole: which hole, and where its tile's top-left corner stands.
/// The tile is 8x8, so its center is four pixels past the corner on
/// each axis.
/// </summary>
internal readonly partial record struct BotwoonHoleDefinition(BotwoonHole Hole, Position16<RoomPixels> TopLeft) : IStateGraphNode
{
    /// <summary>
    /// One pixel past the far corner of the hole's 8x8 tile on each axis.
    /// </summary>
    internal Position16<RoomPixels> BottomRight => TopLeft + new Offset16<RoomPixels>(8, 8);

    /// <summary>
    /// The target: the hole tile's center.
    /// </summary>
    internal Position16<RoomPixels> Target => TopLeft + new Offset16<RoomPixels>(4, 4);
}
