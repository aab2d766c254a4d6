using SuperMetroid.Core.Spatial;
using SuperMetroid.Core.Frontend.CeresCinematics.Artwork;

namespace SuperMetroid.Core.Frontend.CeresCinematics;

/// <summary>
/// Record struct, so definitions with equal fields compare equal.
/// </summary>
internal readonly partial record struct CeresFlightActorDefinition(
    CeresAnimation Animation,
    CeresSpriteColouring Colouring,
    SignedEightEight InitialVelocity,
    SignedSixteenSixteen HorizontalDelta,
    bool DriftsRoundLoop);
