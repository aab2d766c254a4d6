/*
 * Walking space pirate's two actions; StandingStill is 0, the default.
 */
namespace SuperMetroid.Core.Enemies.SpacePirates;

public enum WalkingSpacePirateAction
{
    StandingStill,
    Walking
}
