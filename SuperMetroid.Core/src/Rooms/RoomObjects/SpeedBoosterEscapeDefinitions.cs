using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Rooms.RoomObjects;

/// <summary>The per-room setup data behind the SBA lavaquake.</summary>
public static partial class SpeedBoosterEscapeDefinitions
{
    /// <summary>
    /// Samus X position that lets the lava start moving.
    /// </summary>
    public const int LavaStartsMovingSamusX = 0x0ae0;

    /// <summary>
    /// Negative because the lava rises toward smaller Y.
    /// </summary>
    public static SignedEightEight InitialLavaquakeVelocity { get; } =
        SignedEightEight.FromPixelFraction(-1, 2);
}
