namespace SuperMetroid.Core.Samus.Grapple;

/// <summary>
/// The grapple firing response: Fires, Cancelled.
/// </summary>
public enum GrappleFiringResponse
{
    Fires,
    Cancelled,
}
