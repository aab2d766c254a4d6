namespace SuperMetroid.Core.Bosses.Kraid;

/// <summary>What Kraid's foot is doing through the two phases of the fight.</summary>
public enum KraidFootPhase
{
    Resting,
    FirstPhaseThinking,
    PrepareFirstPhaseLunge,
    FirstPhaseLunge,
    WaitBeforeRetreat,
    FirstPhaseRetreat,
    WaitBeforeSecondPhase,
    SecondPhaseInitialize,
    SecondPhaseWalkToStart,
    SecondPhaseThinking,
    SecondPhaseWalkingRight,
    SecondPhaseWalkingLeft,
}
