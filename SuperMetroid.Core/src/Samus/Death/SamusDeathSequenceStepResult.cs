namespace SuperMetroid.Core.Samus.Death;

/// <summary>A superimposed Samus draw in one playable death frame.</summary>
public readonly partial record struct SamusDeathSequenceStepResult(SamusDeathDraw Draws, bool Completed);
