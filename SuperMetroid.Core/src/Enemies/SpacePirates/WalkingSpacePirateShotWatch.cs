/*
 * Two shot responses for walking pirates; FlinchesFromShots is 0, the default.
 */
namespace SuperMetroid.Core.Enemies.SpacePirates;

internal enum WalkingSpacePirateShotWatch
{
    FlinchesFromShots,
    IgnoresShots
}
