using D = SuperMetroid.Core.Samus.Movement.SamusRunningCadenceDefinitions;

namespace SuperMetroid.Core.Samus.Movement;

internal static partial class SamusRunningCadenceDefinitions
{
    /// <summary>
    /// The clocking tables, shared shape and authored trailing runs.
    /// </summary>
    internal static IReadOnlyDictionary<SamusRunningCadence, SamusRunningCadenceTiming> Timings { get; } =
        new Dictionary<SamusRunningCadence, SamusRunningCadenceTiming>
        {
            [SamusRunningCadence.Ordinary] = new(
                [.. DefinitionRun.Repeated(2, 10)], null),
            [SamusRunningCadence.BoostStage0] = new(
                [.. DefinitionRun.Repeated(3, 10)], new(0, 1)),
            [SamusRunningCadence.BoostStage1] = new(
                [2, 3, 2, 3, 2, 3, 2, 3, 2, 3], new(1, 1)),
            [SamusRunningCadence.BoostStage2] = new(
                [.. DefinitionRun.Repeated(2, 10)], new(2, 1)),
            [SamusRunningCadence.BoostStage3] = new(
                [1, 2, 1, 2, 1, 2, 1, 2, 1, 2], new(3, 1)),
            [SamusRunningCadence.BoostStage4] = new(
                [.. DefinitionRun.Repeated(1, 10)], new(4, 2)),
        };
}
