namespace SuperMetroid.Core.Bosses.Torizo;

/// <summary>Where Bomb Torizo's hand is: starting, arming, resting until Samus has bombs, or crumbling.</summary>
internal enum BombTorizoHandPhase
{
    Starting,
    Arming,
    Resting,
    Crumbling,
}
