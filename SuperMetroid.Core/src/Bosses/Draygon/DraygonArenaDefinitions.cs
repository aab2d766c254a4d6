/*
 * Holds the Draygon fight's fixed room-pixel positions, offsets, extents, counts and update totals
 * as constants or static readonly values, so none of them can change at run time. The class is
 * static and partial and holds no instance state.
 */
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.Draygon;

internal static partial class DraygonArenaDefinitions
{
    /// <summary>
    /// SwimLineY matches the 384 Y of IntroEvirEntry, so that entry point lies on the same
    /// horizontal line.
    /// </summary>
    internal const int SwimLineY = 384;
    internal const int GoopSwayRadius = 32;
    internal const int RightSwoopSetupX = 592;
    /// <summary>
    /// Both off-screen values are negative, placing points 80 pixels left of or above the room's
    /// zero edge.
    /// </summary>
    internal const int OffscreenLeftX = -80;
    internal const int OffscreenAboveY = -80;
    /// <summary>
    /// 672 equals the span from OffscreenLeftX (-80) to RightSwoopSetupX (592).
    /// </summary>
    internal const int RightSideResetDistance = 672;
    internal const int GoopTailRange = 208;

    internal static readonly Position16<RoomPixels> IntroEvirEntry = new(16, 384);
    internal static readonly Offset16<RoomPixels> MouthFacingRight = new(32, -16);
    internal static readonly Offset16<RoomPixels> BreathBubbleOffset = new(-16, -16);
    /// <summary>
    /// The two goop spawn offsets are not mirror images: 24 pixels right when moving right but 28
    /// left when moving left, both 16 up.
    /// </summary>
    internal static readonly Offset16<RoomPixels> GoopSpawnMovingRight = new(24, -16);
    internal static readonly Offset16<RoomPixels> GoopSpawnMovingLeft = new(-28, -16);
    internal static readonly Extent16<RoomPixels> GoopTouchReach = new(16, 20);
    internal const int GoopsPerPass = 16;
    internal const int GoopAttachedLifetime = 256;
    internal const int IntroUpdates = 256;
    internal const int ArenaSize = 512;
    internal const int ClawReach = 8;
    internal const int GrabWindow = 8;
    internal const int SpiralTargetTolerance = 2;
    internal const int SpiralWidthToHeight = 4;
    internal const int GrappleShockDamage = 256;
    internal const int GrappleShockFlashExtension = 8;
    internal const int GoopSlowdownLimit = 6;
    internal const int GoopStackSpacing = 4;
    internal const int GoopStackTop = -12;
    internal const int SwoopClimbOutSpeed = 4;
    internal const int TailHitShakeUpdates = 32;
    internal const int TailHitDustBelowSamus = 16;
    internal const int DyingScatterReach = 64;
    internal const int DeathTargetX = 256;
    internal const int DeathTargetY = 480;
    internal const int BurialAimCellPixels = 4;
    /// <summary>
    /// BurialFinishedY (576) is 96 greater than DeathTargetY (480).
    /// </summary>
    internal const int BurialFinishedY = 576;
    internal const int BurialWaitUpdates = 416;
    internal const int BurialDriftSpeed = 1;
    internal const int BurialPointTolerance = 4;

    internal const int DeathDropCount = 16;
    internal static readonly Position16<RoomPixels> DeathDropOrigin = new(128, 352);

    internal static readonly Position16<RoomPixels> DeathSmokeOrigin = new(192, 400);
}
