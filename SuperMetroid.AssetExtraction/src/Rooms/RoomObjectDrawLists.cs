/*
 * Value records holding each draw's runs, where each run has a direction, a start offset and one
 * collision type per cell.
 */
using SuperMetroid.Core;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Rooms.RoomObjects;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.AssetExtraction.Rooms;
internal static partial class RoomObjectDrawLists {
    internal readonly partial record struct Run(RoomObjectRunDirection Direction, ReadOnlyMemory<RoomCollisionType> Collisions, Offset16<RoomBlocks> Start) {
        /// <summary>
        /// Each cell has exactly one collision entry, so the run length is the collision count.
        /// </summary>
        internal int Count => Collisions.Length;
    }
    internal readonly partial record struct DrawList(RoomObjectDraw Draw, ReadOnlyMemory<Run> Runs);
}
