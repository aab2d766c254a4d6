namespace SuperMetroid.Core.Bosses.Ridley;

internal static partial class CeresSelfDestructWarningDefinitions
{
    /// <summary>
    /// Counts are updates; 128 ≈ 2.13 s means about 60 per second, so 7 updates ≈ 117 ms.
    /// </summary>
    internal const int BeforeWarningUpdates   =  7;
    internal const int BeforeTitleUpdates     =  8;
    // The title holds about 2.13 s, then the Japanese label waits about 534 ms.
    internal const int TitleHoldUpdates       = 128;
    internal const int JapaneseSubtitleWaitUpdates = 32;

    [StateGraphRegistrar]
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
    }
}
