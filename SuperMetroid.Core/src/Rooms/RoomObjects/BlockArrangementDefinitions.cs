using System.Collections.Generic;

using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Rooms.RoomObjects;

/// <summary>Shared breakables layout used by flag and block declarations.</summary>
internal static partial class BlockArrangementDefinitions
{
    /// <summary>Contiguous extra rows after the origin block, per orientation.</summary>
    internal static IReadOnlyDictionary<BlockArrangement, Offset16<RoomBlocks>[]> Children { get; } =
        new Dictionary<BlockArrangement, Offset16<RoomBlocks>[]>
        {
            [BlockArrangement.Single] = [],
            [BlockArrangement.Horizontal] = [new Offset16<RoomBlocks>(1, 0)],
            [BlockArrangement.Vertical] = [new Offset16<RoomBlocks>(0, 1)],
            [BlockArrangement.Square] = [new Offset16<RoomBlocks>(1, 0), new Offset16<RoomBlocks>(0, 1), new Offset16<RoomBlocks>(1, 1)],
        };
}
