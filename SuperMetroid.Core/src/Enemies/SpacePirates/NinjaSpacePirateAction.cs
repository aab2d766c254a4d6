/*
 * Nine ninja space pirate actions, alphabetical; Active is 0, the default value.
 */
namespace SuperMetroid.Core.Enemies.SpacePirates;

public enum NinjaSpacePirateAction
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
