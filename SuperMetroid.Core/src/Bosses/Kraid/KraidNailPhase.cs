namespace SuperMetroid.Core.Bosses.Kraid;

/// <summary>What a Kraid fingernail is doing.</summary>
public enum KraidNailPhase
{
    WaitBeforeLaunch,
    Initialize,
    WaitForLint,
    Fire,
}
