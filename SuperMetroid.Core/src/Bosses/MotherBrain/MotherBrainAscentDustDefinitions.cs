using System.Collections.Generic;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.MotherBrain;

/// <summary>
/// List order is spawn order, so successive clouds land apart across the floor. All sit at Y 212,
/// below the body's final Y 188.
/// </summary>
internal static partial class MotherBrainAscentDustDefinitions
{
    /// <summary>
    /// Room positions of the dust clouds spawned in turn while Mother Brain rises.
    /// </summary>
    internal static IReadOnlyList<Position16<RoomPixels>> DustPositions { get; } =
    [
        new(41, 212),
        new(103, 212),
        new(67, 212),
        new(90, 212),
        new(53, 212),
        new(32, 212),
        new(84, 212),
        new(61, 212),
    ];
}
