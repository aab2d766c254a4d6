namespace SuperMetroid.Core.Enemies.Skree;
/// <summary>
/// Secondary values used by SkreeBehavior: the 48 pixel wind-up, the six pixel
/// horizontal step plus one pixel drift, the one pixel shadow sink, the 21 frame
/// burrow and the eight frame debris burst.
/// </summary>
internal static partial class SkreeMotionDefinitions
{
    /// <summary>
    /// Distances are in pixels and durations in frames. DebrisBurstAt, 8, falls inside
    /// BurrowDuration, 21.
    /// </summary>
    internal const int WindUpDistance = 48;
    internal const int DiveStep = 6;
    internal const int DiveDrift = 1;
    internal const int BurrowSink = 1;
    internal const int BurrowDuration = 21;
    internal const int DebrisBurstAt = 8;
}
