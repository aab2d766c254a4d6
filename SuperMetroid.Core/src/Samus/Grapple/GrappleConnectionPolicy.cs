namespace SuperMetroid.Core.Samus.Grapple;

/// <summary>
/// The grapple connection policy: Default, MovingVertically, Crouching.
/// </summary>
public enum GrappleConnectionPolicy
{
    Default,
    MovingVertically,
    Crouching,
}
