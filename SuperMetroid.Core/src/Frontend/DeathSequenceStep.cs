namespace SuperMetroid.Core.Frontend;

/// <summary>The stages of the death sequence, in the order they run.</summary>
public enum DeathSequenceStep
{
    FinalGameplayPass,
    BlackingOutSurroundings,
    SamusDying,
    FinalBlackOut,
}
