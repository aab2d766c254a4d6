using SuperMetroid.Core;

namespace SuperMetroid.Core.Rooms.LevelData;

/// <summary>Reads a collision type from JSON by its installed key.</summary>
internal sealed partial class RoomCollisionTypeJsonConverter : InstalledKeyJsonConverter<RoomCollisionType>
{
    /// <summary>
    /// Recognises only the keys in RoomCollisionTypeKeys.Installed.
    /// </summary>
    public RoomCollisionTypeJsonConverter() : base(RoomCollisionTypeKeys.Installed) { }
}
