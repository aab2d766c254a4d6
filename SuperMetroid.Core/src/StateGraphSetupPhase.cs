namespace SuperMetroid.Core;

/// <summary>
/// When a catalog is set up, relative to the others.
/// </summary>
public enum StateGraphSetupPhase
{
    Early,
}
