namespace SuperMetroid.Core.Frontend.Ending;

/// <summary>
/// What the reward's gesture raises once it is over: the start of the jump.
/// </summary>
public enum EndingRewardGestureCue
{
    StartJump,
}
