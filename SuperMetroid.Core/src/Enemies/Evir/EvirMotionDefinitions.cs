/*
 * Holds constants for spit activation, speed and regeneration, plus arm and idle spit offsets
 * given for a right-facing evir in room pixels.
 */
namespace SuperMetroid.Core.Enemies.Evir;

using SuperMetroid.Core.Spatial;

/// <summary>Geometry constants shared by the evir's arms and spit.</summary>
internal static partial class EvirMotionDefinitions
{
    internal const int SpitActivationDistance = 128;
    internal const int SpitSpeed = 4;

    internal const int SpitRegenerationMargin = 256;

    internal const int RegenerationStartDistance = 8;

    internal static Offset16<RoomPixels> ArmsFacingRight { get; } = new(4, 10);
    internal static Offset16<RoomPixels> IdleSpitFacingRight { get; } = new(4, 18);
}
