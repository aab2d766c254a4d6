namespace SuperMetroid.Core.Fx.ColourEffects;

/// <summary>The suit whose heat pulse a heated room plays.</summary>
public enum ColourEffectHeatSuit
{
    Power,
    Varia,
    Gravity,
}
