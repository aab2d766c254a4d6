namespace SuperMetroid.Core.Bosses.Kraid;

/// <summary>What a Kraid belly spike is doing.</summary>
public enum KraidLintPhase
{
    Inactive,
    AlignToKraidBeforeProducing,
    Produce,
    Charge,
    Fire,
}
