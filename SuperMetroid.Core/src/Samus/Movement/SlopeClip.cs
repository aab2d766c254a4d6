using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Samus.Movement;

/// <summary>
/// Result of the slope collision vector helper.
/// </summary>
/// <param name="Displacement">Signed world displacement assigned to the contact point.</param>
/// <param name="Collided">True when a slope collision occurred.</param>
public readonly partial record struct SlopeClip(
    SignedSixteenSixteen Displacement,
    bool Collided);
