/*
 * Holds fixed 16-bit room-pixel offsets for placing Torizo projectiles and effects, plus one depth
 * constant, all read as static values.
 */
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.Torizo;

/// <summary>
/// Projectile point definitions for the Torizo logic.
/// Values are 16-bit room pixel offsets.
/// </summary>
internal static partial class TorizoProjectilePlacementDefinitions
{
    /// <summary>
    /// A plain int rather than an Offset16, so it carries no room-pixel unit type.
    /// </summary>
    internal const int FloorBurstDepth = 6;

    /// <summary>
    /// These two points share y = -52 and differ by 2 pixels in x.
    /// </summary>
    internal static readonly Offset16<RoomPixels> CaughtSuperMissile = new(30, -52);
    internal static readonly Offset16<RoomPixels> HeldSuperMissile = new(32, -52);
    internal static readonly Offset16<RoomPixels> RightFootDust = new(24, 48);
    internal static readonly Offset16<RoomPixels> HighSonicBoom = new(32, -12);
    internal static readonly Offset16<RoomPixels> LowSonicBoom = new(32, 20);
    internal static readonly Offset16<RoomPixels> LowHealthDrool = new(8, -5);
    internal static readonly Offset16<RoomPixels> EyeBeamMuzzle = new(20, -30);
    /// <summary>
    /// Both of the last two offsets have zero x, so they shift only along y.
    /// </summary>
    internal static readonly Offset16<RoomPixels> DustRise = new(0, -4);
    internal static readonly Offset16<RoomPixels> DroolSplashLift = new(0, -3);
}
