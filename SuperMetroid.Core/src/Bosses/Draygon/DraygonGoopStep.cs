namespace SuperMetroid.Core.Bosses.Draygon;

/// <summary>
/// The goop attack's main stages. See <see cref="DraygonPhase"/>.
/// </summary>
internal abstract partial class DraygonGoopStep : DraygonPhaseStep
{
    private readonly DraygonPhase phase;

    protected DraygonGoopStep(DraygonPhase phase, DraygonPhaseStep exit)
        : base(phase)
    {
        this.phase = phase;
        // Stages keep the step to return to once the goop attack ends.
        Exit = exit;
    }

    /// <summary>
    /// The step to resume after the goop attack.
    /// </summary>
    internal DraygonPhaseStep Exit { get; }
}
