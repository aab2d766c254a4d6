namespace SuperMetroid.Core.Samus.Grapple;

/// <summary>
/// The grapple flare stage: None, JustFired, Shown.
/// </summary>
public enum GrappleFlareStage
{
    None,
    JustFired,
    Shown,
}
