/*
 * Timing constants for the sound clock, in samples and steps.
 */
namespace SuperMetroid.Core.Compatibility;

public static partial class SoundClockTiming
{
    public const int SamplesPerUpdate = 534;
    public const int SamplesPerStep = 64;
    /// <summary>
    /// 534 / 64 truncates to 8, so this is 9.
    /// </summary>
    public const int MaximumStepsPerUpdate = SamplesPerUpdate / SamplesPerStep + 1;
    public const int CheckTimerIncrement = 32;
}
