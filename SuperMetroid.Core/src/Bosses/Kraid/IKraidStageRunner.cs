namespace SuperMetroid.Core.Bosses.Kraid;

/// <summary>
/// Runs one frame of whichever stage Kraid's fight is in; each stage hands itself to the overload
/// that takes it.
/// </summary>
internal interface IKraidStageRunner
{
    void Run(KraidStageRun.Rising rising);

    void Run(KraidStageRun.Fighting fight);

    void Run(KraidStageRun.Growing growth);

    void Run(KraidStageRun.Dying dying);

    void Run(KraidStageRun.Sunk sunk);
}
