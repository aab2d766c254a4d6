/*
 * Bundles the inputs for one rainbow beam attack step as required init-only properties: frame and
 * pass counters, power bomb state, a random seed sample with a generator delegate, text language,
 * and the typewriter and earthquake flags.
 */
using SuperMetroid.Core.Progression;

namespace SuperMetroid.Core.Bosses.MotherBrain;

public sealed partial record RainbowBeamAttackFrame
{
    public required int EnemyFrameCounter { get; init; }
    public required int EnemyPassCount { get; init; }
    public required bool PowerBombActive { get; init; }
    public required MotherBrainRandomSample RandomNumberSeed { get; init; }
    public required Func<int> NextRandomNumber { get; init; }
    public required TextLanguage Language { get; init; }
    public required bool TypewriterFinished { get; init; }
    public required bool RoomEarthquakeStopped { get; init; }
}
