using System.Collections.Immutable;

namespace SuperMetroid.Core.Compatibility;

/// <summary>
/// The two places a crash shinespark setup always aims at, counted back from the end of the
/// places: the last place inside the security zone, and the place just past it.
/// </summary>
public static partial class ShinesparkCrashEchoPlaces
{
    /// <summary>The index of the slant, the last place inside the security zone.</summary>
    public static int First(int placeCount)
    {
        // At least two places are needed so both indices exist; with 5 places, First gives 3 and
        // Second gives 4.
        return Ensure.BetweenInclusive(2, int.MaxValue, placeCount, nameof(placeCount)) - 2;
    }

    /// <summary>The index of the slope the run-up meets, the first place outside it.</summary>
    public static int Second(int placeCount)
    {
        return Ensure.BetweenInclusive(2, int.MaxValue, placeCount, nameof(placeCount)) - 1;
    }
}
