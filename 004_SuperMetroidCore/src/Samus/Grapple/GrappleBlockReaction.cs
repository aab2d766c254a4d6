namespace SuperMetroid.Core.Samus.Grapple;

/// <summary>
/// The grapple block reaction: Solid, Connects.
/// </summary>
public enum GrappleBlockReaction
{
    Solid,
    Connects,
}
