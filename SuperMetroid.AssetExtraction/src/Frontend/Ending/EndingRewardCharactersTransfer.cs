namespace SuperMetroid.AssetExtraction.Frontend.Ending;

using EndingReward = Core.Frontend.Ending.EndingReward;

/// <summary>A transfer for the characters of an ending reward.</summary>
/// <param name="Reward">The supplied reward.</param>
internal sealed partial record class EndingRewardCharactersTransfer(
    EndingReward Reward)
    : EndingTransfer;
