namespace SuperMetroid.Core.Bosses.Kraid;

/// <summary>The steps of Kraid's fight once he has risen. Fight names the thinking phase that body hits break into.</summary>
public enum KraidFightPhase
{
    FirstPhaseThinking,
    MainAttackWithMouthOpen,
    MouthOpenReaction,
    InitializeEyeGlow,
    GlowEye,
    UnglowEye,
    WaitBeforeEyeGlow,
    HeadAnimationBeforeGrowth,
    SecondPhaseThinking,
    Fight = FirstPhaseThinking,
}
