/*
 * Six Wrecked Ship ghost actions; BobbingWhileVisible is 0, the default value.
 */
namespace SuperMetroid.Core.Enemies.WreckedShip;

public enum WreckedShipGhostAction
{
    BobbingWhileVisible,
    BrighteningAndFlickering,
    FadingToGhostColours,
    InitialInvisibleDelay,
    TrackingSamusForSpawn,
    WaitingForWhiteFade
}
