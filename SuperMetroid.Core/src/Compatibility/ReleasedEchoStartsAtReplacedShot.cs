using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Compatibility;

/// <summary>
/// The point the released program starts its echo at: the replaced shot, or the zero position when there is none.
/// </summary>
public static partial class ReleasedEchoStartsAtReplacedShot
{
    /// <summary>Released's echo start: the replaced shot, or the zero position when there is none.</summary>
    public static Position16<RoomPixels> Start(Position16<RoomPixels>? replacedShot) => replacedShot ?? Position16<RoomPixels>.Zero;
}
