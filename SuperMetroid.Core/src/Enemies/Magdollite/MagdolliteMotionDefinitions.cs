namespace SuperMetroid.Core.Enemies.Magdollite;

using SuperMetroid.Core.Spatial;

/// <summary>
/// The Magdollite's depths, head reach, lava tuning and attack timing.
/// </summary>
[StateGraph]
internal static partial class MagdolliteMotionDefinitions
{
    /// <summary>
    /// The depths shrink as it rises: hidden 32, sunk 24, surfaced 4. Surfacing from hidden
    /// therefore spans 28.
    /// </summary>
    internal const int HiddenDepth = 32;

    internal const int SunkDepth = 24;

    internal const int SurfacedDepth = 4;

    /// <summary>How far the head's checked band reaches past the overlay's bottom.</summary>
    internal const int HeadReachPastOverlay = 2;

    internal const int SmallestHeadRadius = 8;

    internal const int LavaDrop = 2;

    /// <summary>
    /// This is counted from the StartCooldown cue, which fires as a throw begins.
    /// </summary>
    internal const int AttackCooldown = 257;

    internal const int AttackPollWait = 1;

    internal const int GlowFrameDuration = 8;

    internal static SignedEightEight LavaThrowSpeed { get; } = SignedEightEight.FromPixels(3);
}
