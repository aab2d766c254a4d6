/*
 * Read-only views of the flame spawn layouts, plus helpers that step through rain columns and give
 * the rage turn rate its sign.
 */
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.Phantoon;

public static partial class PhantoonFlameSpawns
{
    internal static IReadOnlyList<PhantoonRageFlameStart> EvenRageWave => PhantoonFlameSpawnDefinitions.EvenRageWave;

    internal static IReadOnlyList<PhantoonRageFlameStart> OddRageWave => PhantoonFlameSpawnDefinitions.OddRageWave;

    internal static IReadOnlyList<TrigonometryAngle> SpiralStarts => PhantoonFlameSpawnDefinitions.SpiralStarts;

    internal static IReadOnlyList<TrigonometryAngle> StartingFlameStarts => PhantoonFlameSpawnDefinitions.StartingFlameStarts;

    internal static IReadOnlyList<int> RainXs => PhantoonFlameSpawnDefinitions.RainXs;

    internal static ListStep<int> RainColumn(int place) => ListStep<int>.At(RainXs, place);

    /// <summary>
    /// Searches linearly for a column at exactly bodyX and returns the step after it. For example,
    /// 68 is column 1, so the result is the NextInCycle of column 1. Any X that is not in RainXs
    /// throws.
    /// </summary>
    internal static ListStep<int> RainColumnAfter(int bodyX)
    {
        for (int column = 0; column < RainXs.Count; column++)
        {
            if (RainXs[column] == bodyX) return RainColumn(column).NextInCycle;
        }

        throw new ArgumentOutOfRangeException(nameof(bodyX), bodyX, "No rain column lies at his body's X.");
    }

    /// <summary>
    /// Clockwise flames get the positive rate; every other direction gets Zero minus that rate.
    /// </summary>
    internal static TrigonometryAngle RageTurnPerUpdate(PhantoonRageFlameStart start) => start.Turn is not RotationDirection.Clockwise ?
        TrigonometryAngle.Zero - PhantoonFlameMotionDefinitions.RageTurnPerUpdate : PhantoonFlameMotionDefinitions.RageTurnPerUpdate;
}
