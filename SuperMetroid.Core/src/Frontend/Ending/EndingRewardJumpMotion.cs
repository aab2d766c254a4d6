namespace SuperMetroid.Core.Frontend.Ending;

/// <summary>
/// How a jumping part of the reward moves. Numbering starts at 1, so a part that has not been
/// launched (the default 0) neither rises, falls nor has landed.
/// </summary>
public enum EndingRewardJumpMotion
{
    Rising = 1,
    Falling,
    Landed,
}
