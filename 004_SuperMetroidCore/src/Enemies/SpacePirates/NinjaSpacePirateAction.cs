namespace SuperMetroid.Core.Enemies.SpacePirates;

internal enum NinjaSpacePirateAction
{
    Active,
    AwaitingSamus,
    DivekickDive,
    DivekickJump,
    DivekickWalkToPost,
    ReadyToDivekick,
    SpinJumpFalling,
    SpinJumpRising,
    StandingStill
}
