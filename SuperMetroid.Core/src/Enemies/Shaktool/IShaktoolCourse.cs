using SuperMetroid.Core.Rooms.LevelData;

namespace SuperMetroid.Core.Enemies.Shaktool;

/// <summary>How one Shaktool segment moves each update, by the motion its definition names.</summary>
internal interface IShaktoolCourse
{
    ShaktoolSegmentState State { get; }

    void Advance(RoomLevelData level);
}
