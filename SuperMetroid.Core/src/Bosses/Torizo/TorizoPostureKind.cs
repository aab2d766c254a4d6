namespace SuperMetroid.Core.Bosses.Torizo;

/// <summary>The two ways a Torizo changes posture: standing up and sitting down.</summary>
internal enum TorizoPostureKind
{
    StandUp,
    SitDown,
}
