namespace SuperMetroid.Core.Enemies.WreckedShip;

internal enum WreckedShipGhostAction
{
    BobbingWhileVisible,
    BrighteningAndFlickering,
    FadingToGhostColours,
    InitialInvisibleDelay,
    TrackingSamusForSpawn,
    WaitingForWhiteFade
}
