namespace SuperMetroid.Core.Frontend.Ending;

/// <summary>
/// The reward's animations: the gestures, the jumps, the fall and the landing, as
/// EndingRewardAnimations gives their beats. The shooting screen shows the fall and ends on the
/// landing, under the later names.
/// </summary>
public enum EndingRewardAnimation
{
    HairRelease,
    HairReleaseLegs,
    GestureBody,
    GestureArm,
    GestureHelmet,
    GestureHead,
    SuitlessJump,
    SuitedJump,
    HelmetJump,
    HeadJump,
    Falling,
    Landing,

    ShootingScreen = Falling,
    ShootingLanding = Landing,
}
