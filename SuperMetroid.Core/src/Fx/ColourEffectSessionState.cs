
namespace SuperMetroid.Core.Fx;

/// <summary>
/// Serializable portion of the colour-effect session state.
/// </summary>
public sealed partial class ColourEffectSessionState : IStateGraphNode
{
    /// <summary>Colour effect enable flag.</summary>
    public bool ColourEffectsRun { get; private set; } = true;

    /// <summary>
    /// Currently published heat-phase value. Initialised to <see cref="ColourEffects.HeatPhase.First"/>.
    /// </summary>
    internal ColourEffects.HeatPhase PublishedHeatPhase { get; set; } = ColourEffects.HeatPhase.First;

    /// <summary>
    /// Current state of the shimmering phase machine. Initialised to
    /// <see cref="ColourEffects.HeatPhase.First"/>.
    /// </summary>
    internal ColourEffects.HeatPhase ShimmerHeatPhase { get; set; } = ColourEffects.HeatPhase.First;

    /// <summary>
    /// Signals that colour effects should stop running.
    /// </summary>
    public void StopColourEffects() => ColourEffectsRun = false;
}
