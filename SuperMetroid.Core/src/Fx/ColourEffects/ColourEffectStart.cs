namespace SuperMetroid.Core.Fx.ColourEffects;

/// <summary>How a colour effect starts.</summary>
public enum ColourEffectStart
{
    Plain,
    ChoosesHeatAnimationForSuit,
    SkippedOnceAreaMiniBossIsDead,
}
