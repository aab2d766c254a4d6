namespace SuperMetroid.Core.Samus.Grapple;

/// <summary>
/// How a block meets the grapple beam's end: Solid stops it, Connects takes hold of it, Passes lets
/// it through.
/// </summary>
public enum GrappleBlockReaction
{
    Solid,
    Connects,
    Passes,
}
