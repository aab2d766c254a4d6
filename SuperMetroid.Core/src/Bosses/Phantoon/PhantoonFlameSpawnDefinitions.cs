/*
 * Builds the fixed starting layouts for Phantoon flames once, during static initialization: rage
 * wave angles with their turn directions, rain column X positions, and two sets of eight spiral
 * and starting angles spaced 32 steps apart.
 */
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.Phantoon;

public static partial class PhantoonFlameSpawnDefinitions
{
    private const int RainColumns = 9;
    private const int FirstRainX = 48;
    private const int RainSpacing = 20;
    private const int RageWaveSpacing = 16;
    private const int EighthTurn = 32;

    internal static readonly EnemyDropChances ShotFlameDropChances = new(20, 20, 100, 105, 10, 0);

    /// <summary>
    /// Seven flames starting at angle 112 and stepping back 16 each, giving 112, 96, … 16, all
    /// turning clockwise.
    /// </summary>
    internal static readonly PhantoonRageFlameStart[] EvenRageWave =
        RageWave(new TrigonometryAngle(112), -RageWaveSpacing, 7, RotationDirection.Clockwise);
    /// <summary>
    /// Eight flames starting at HalfTurn and stepping forward 16 each, all turning
    /// counterclockwise.
    /// </summary>
    internal static readonly PhantoonRageFlameStart[] OddRageWave =
        RageWave(TrigonometryAngle.HalfTurn, RageWaveSpacing, 8, RotationDirection.Counterclockwise);

    /// <summary>
    /// Nine X positions 20 apart: 48, 68, … 208.
    /// </summary>
    internal static IReadOnlyList<int> RainXs { get; } =
        [.. Enumerable.Range(0, RainColumns).Select(column => FirstRainX + RainSpacing * column)];

    /// <summary>
    /// Starts at 224 and steps back 32 each, giving 224, 192, … 0.
    /// </summary>
    internal static readonly TrigonometryAngle[] SpiralStarts = EighthsApart(new TrigonometryAngle(224), -1);

    internal static IReadOnlyList<TrigonometryAngle> StartingFlameStarts { get; } = EighthsApart(TrigonometryAngle.Zero, 1);

    private static PhantoonRageFlameStart[] RageWave(TrigonometryAngle first, int spacing, int count, RotationDirection turn) =>
        Enumerable.Range(0, count).Select(flame => new PhantoonRageFlameStart(first.TurnedBySteps(spacing * flame), turn)).ToArray();

    private static TrigonometryAngle[] EighthsApart(TrigonometryAngle first, int sense) =>
        Enumerable.Range(0, 8).Select(flame => first.TurnedBySteps(sense * EighthTurn * flame)).ToArray();
}
