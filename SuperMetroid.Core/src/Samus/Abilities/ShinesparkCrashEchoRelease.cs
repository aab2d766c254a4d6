namespace SuperMetroid.Core.Samus.Abilities;

/// <summary>
/// The shinespark crash echo release: First, Second.
/// </summary>
public enum ShinesparkCrashEchoRelease
{
    First,
    Second,
}
