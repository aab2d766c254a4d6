namespace SuperMetroid.Core.Fx.ColourEffects;

/// <summary>An enemy a colour effect glows on, shown one frame of the glow at a time.</summary>
public interface IGlowingEnemy
{
    void ShowGlow(ColourEffectFrame frame);
}
