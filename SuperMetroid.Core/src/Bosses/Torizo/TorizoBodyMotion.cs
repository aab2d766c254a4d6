namespace SuperMetroid.Core.Bosses.Torizo;

/// <summary>How the Torizo's body moves between animation frames.</summary>
internal enum TorizoBodyMotion
{
    Walking,
    Standing,
    Leaping,
    HoldingStill,
}
