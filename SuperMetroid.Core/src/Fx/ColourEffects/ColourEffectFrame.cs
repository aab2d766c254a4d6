namespace SuperMetroid.Core.Fx.ColourEffects;

/// <summary>Which timeline frame of a colour effect is being shown.</summary>
/// <param name="Effect">The sequence.</param>
/// <param name="Frame">The frame index.</param>
public readonly partial record struct ColourEffectFrame(ColourEffectId Effect, int Frame);
