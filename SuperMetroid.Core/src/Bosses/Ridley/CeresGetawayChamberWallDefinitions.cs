using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.Ridley;

/// <summary>
/// Room-local definitive no-PLM walls in the Ceres Getaway Chamber.
/// </summary>
internal static partial class CeresGetawayChamberWallDefinitions
{
    /// <summary>
    /// Both walls share y 127 and stand 240 room pixels apart.
    /// </summary>
    internal static Position16<RoomPixels> LeftWall { get; } = new(8, 127);

    internal static Position16<RoomPixels> RightWall { get; } = new(248, 127);
}
