namespace SuperMetroid.Core.Samus.Abilities;

/// <summary>
/// The shinespark crash orbit stage: Expanding, Orbiting, Contracting.
/// </summary>
public enum ShinesparkCrashOrbitStage
{
    Expanding,
    Orbiting,
    Contracting,
}
