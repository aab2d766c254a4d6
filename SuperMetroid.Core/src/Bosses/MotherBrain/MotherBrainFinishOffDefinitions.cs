namespace SuperMetroid.Core.Bosses.MotherBrain;

/// <summary>
/// The numbers that say how hard the Mother Brain makes Samus's energy when she is finishing her off.
/// </summary>
internal static partial class MotherBrainFinishOffDefinitions
{
    /// <summary>
    /// The onion ring is dealt this many times when she stands up.
    /// </summary>
    internal const int StandUpOnionRingHits = 4;

    /// <summary>
    /// How much Samus's energy the stand-up and the finish-off are sized against, so that she
    /// always has a little left.
    /// </summary>
    internal const int EnergyMargin = 20;
}
