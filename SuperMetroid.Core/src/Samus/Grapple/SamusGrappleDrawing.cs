namespace SuperMetroid.Core.Samus.Grapple;

/// <summary>
/// What is drawn of the grapple: nothing beyond Samus (ordinary), the beam, or its teardown.
/// </summary>
public enum SamusGrappleDrawing
{
    Ordinary,
    Beam,
    Teardown,
    None = Ordinary,
}
