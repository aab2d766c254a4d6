/*
 * Locates the 56-block treadmill row in a room and rejects it with InvalidDataException when it
 * would run past the room's right edge. The private constructor leaves In as the checked way to
 * build one.
 */
using System.IO;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Areas.WreckedShip;

internal readonly partial record struct WreckedShipTreadmillRow : IStateGraphNode
{
    private WreckedShipTreadmillRow(Position16<RoomBlocks> origin)
    {
        Origin = origin;
    }

    internal Position16<RoomBlocks> Origin { get; }

    internal static WreckedShipTreadmillRow In(RoomLevelData level)
    {
        var origin = level.GridBlock(new Position16<RoomBlocks>(4, 9));
        var length = 56;
        // Example: in a 64-block-wide room, origin X 4 gives 60, which fits, while origin X 10
        // gives 66 and throws.
        if (origin.X + length > level.Size.X)
        {
            throw new InvalidDataException(
                $"Wrecked Ship treadmill row ({origin.X},{origin.Y}).." +
                $"({origin.X + length - 1},{origin.Y}) exceeds a {level.Size.X}-block room row."
            );
        }

        return new WreckedShipTreadmillRow(origin);
    }
}
