namespace SuperMetroid.Core.Samus.Abilities;

/// <summary>
/// How Samus may hold the x-ray scope in a movement: standing, crouching, or not at all.
/// </summary>
public enum XrayPosture
{
    Standing,
    Crouching,
    Disallowed,
    Unavailable = Disallowed,
}
