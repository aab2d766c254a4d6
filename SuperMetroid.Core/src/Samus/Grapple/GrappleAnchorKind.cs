namespace SuperMetroid.Core.Samus.Grapple;

/// <summary>
/// What the grapple beam holds on to: a block or an enemy.
/// </summary>
public enum GrappleAnchorKind
{
    Block,
    Enemy,
}
