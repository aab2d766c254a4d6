namespace SuperMetroid.Core.Bosses.Kraid;

/// <summary>The steps of Kraid's death, in the order they run.</summary>
public enum KraidDeathPhase
{
    Initialize,
    FadeOut,
    ShowBody,
    StartSinking,
    Sink,
}
