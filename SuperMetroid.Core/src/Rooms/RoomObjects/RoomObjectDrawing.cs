/*
 * Declares lookups from a draw key to its frame image and from a setup block to its appearance.
 */
using System.Collections.Generic;
using SuperMetroid.Core.Rooms.LevelData;

namespace SuperMetroid.Core.Rooms.RoomObjects;

internal interface IRoomObjectDrawing
{
    RoomObjectFrameImage Image(RoomObjectDraw draw);
    RoomBlockAppearance SetupBlock(RoomObjectSetupBlock block);
}

internal interface IRoomObjectFamilyPictures
{
    /// <summary>
    /// An IReadOnlyDictionary indexer throws KeyNotFoundException for a missing key, while
    /// TryGetValue does not.
    /// </summary>
    IReadOnlyDictionary<RoomObjectDraw, RoomObjectFrameImage> Pictures { get; }
}
