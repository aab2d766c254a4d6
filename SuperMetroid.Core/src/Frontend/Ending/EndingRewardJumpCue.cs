namespace SuperMetroid.Core.Frontend.Ending;

/// <summary>
/// What the reward's jump and landing raise for EndingRewardJump to carry out. The landing raises
/// one cue, the shot, after which the fall runs unslowed.
/// </summary>
public enum EndingRewardJumpCue
{
    Launch,
    StartBodyFlight,
    PrepareHead,
    LaunchHead,
    StartHeadFlight,
    Shoot,

    StartUnslowedFall = Shoot,
}
