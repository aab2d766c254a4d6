/*
 * Holds the Crocomire fight's fixed numbers, mostly as compile-time constants, plus three static
 * readonly offset and velocity values. The aliases at the top give the 16-bit room offset and
 * pixel velocity types short local names; RoomStep and RoomPush are the same type under two names.
 */
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.Crocomire;

using RoomStep = Offset16<RoomPixels>;
using RoomPush = Offset16<RoomPixels>;
using RoomVelocity = PixelVelocity<RoomPixels>;

/// <summary>
/// Pixel measures and one-off pushes used by the Crocomire fight.
/// </summary>
internal static partial class CrocomireFightDefinitions
{
    internal const int WakeDistance = 224;
    internal const int SpikeWallChargeX = 768;
    internal const int TongueBodyXOffset = 23;
    internal const int DustAboveBodyBottom = 16;
    internal const int SpikeWallDustSide = 32;

    internal const int StepShakeDuration = 5;
    internal const int StepBackScreenReach = 260;
    internal const int MouthShotScreenReach = 256;

    internal const int ChargedBeamSteps = 2;
    internal const int MissileSteps = 1;
    internal const int SuperMissileSteps = 3;
    internal const int PowerBombSteps = 3;
    internal const int MouthShotFlash = 14;
    internal const int MouthShotReactionHoldFrames = 8;
    internal const int PowerBombFlash = 4;

    /// <summary>
    /// ClawPush is declared below but is a const, so its value is inlined here and WallPush gets -4
    /// and -1. If ClawPush became static readonly, WallPush would read it as zero, because static
    /// field initializers in one file run in textual order.
    /// </summary>
    internal static readonly RoomPush WallPush = new(ClawPush, -1);
    internal static readonly RoomStep SpitOffset = new(-32, -16);
    internal static readonly RoomVelocity SpitVelocity = new(SignedEightEight.FromPixels(-2), SignedEightEight.FromPixelFraction(1, 256));
    internal const int ClawPush = -4;
}
