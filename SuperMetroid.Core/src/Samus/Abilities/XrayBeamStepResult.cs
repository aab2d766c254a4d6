namespace SuperMetroid.Core.Samus.Abilities;

/// <summary>Outcome of one X-ray beam step.</summary>
/// <param name="PhaseAtStart">The phase the step began in.</param>
/// <param name="Completed">True when this step finished and advanced the phase.</param>
public readonly partial record struct XrayBeamStepResult(XrayBeamPhase PhaseAtStart, bool Completed);
