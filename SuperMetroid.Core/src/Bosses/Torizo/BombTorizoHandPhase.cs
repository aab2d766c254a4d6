namespace SuperMetroid.Core.Bosses.Torizo;

/// <summary>
/// Where the Bomb Torizo statue's hand is: drawn whole (Starting), one update before resting
/// (Arming), resting until Samus holds bombs, then crumbling step by step. Starting is the default.
/// </summary>
internal enum BombTorizoHandPhase
{
    Starting,
    Arming,
    Resting,
    Crumbling,
}
