namespace SuperMetroid.Core.Samus.Grapple;

/// <summary>
/// The grapple connection kind: Swinging, LockedInPlace.
/// </summary>
public enum GrappleConnectionKind
{
    Swinging,
    LockedInPlace,
}
