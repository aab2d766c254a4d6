namespace SuperMetroid.Core.Enemies.SpacePirates;

internal enum WalkingSpacePirateAction
{
    StandingStill,
    Walking
}
