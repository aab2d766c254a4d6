namespace SuperMetroid.Core.Bosses.MotherBrain;

using SuperMetroid.Core.Spatial;

/// <summary>The Onion Ring's timing, speed, aim range and the room edges that retire it.</summary>
internal static partial class MotherBrainOnionRingDefinitions
{
    internal const int MouthWaitUpdates = 9;

    /// <summary>
    /// These edges retire the Onion Ring.
    /// </summary>
    internal const int ArenaTopY = 32;
    internal const int ArenaFloorY = 216;
    internal const int ScreenRightEdgeX = 248;

    /// <summary>
    /// 69/16 = 4.3125 pixels.
    /// </summary>
    internal static readonly SignedEightEight Speed = SignedEightEight.FromPixelFraction(69, 16);

    /// <summary>
    /// Aim is kept between 16 and 72.
    /// </summary>
    internal static readonly TrigonometryAngle LowestAim = new(16);
    internal static readonly TrigonometryAngle HighestAim = new(72);
    internal static readonly TrigonometryAngle ClampSplit = new(192);
}
