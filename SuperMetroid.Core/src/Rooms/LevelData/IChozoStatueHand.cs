using SuperMetroid.Core.Samus;
using SuperMetroid.Core.Samus.Poses;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Rooms.LevelData;

/// <summary>The Chozo statue hands of a room, told when Samus meets one.</summary>
internal interface IChozoStatueHand
{
    void NotifyChozoStatueHandCollision(RoomLevelData level, Position16<RoomBlocks> block,
        SamusState samus, SamusPoseId collisionPose, bool movingDown);
}
