namespace SuperMetroid.Core.Frontend.Ending;

/// <summary>
/// What the reward's pictures dress Samus in: her own clothes, or the suit.
/// </summary>
public enum EndingRewardDress
{
    Suitless,
    Suited,
}
