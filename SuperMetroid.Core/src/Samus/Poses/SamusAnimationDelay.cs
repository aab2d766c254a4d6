/*
 * Pose animation step that carries a single tick count.
 */
namespace SuperMetroid.Core.Samus.Poses;

internal sealed partial record SamusAnimationDelay(int Ticks) : SamusPoseAnimationStep
{
    /// <summary>
    /// Largest tick value, 127.
    /// </summary>
    internal const int LongestTicks = 0x7F;
}
