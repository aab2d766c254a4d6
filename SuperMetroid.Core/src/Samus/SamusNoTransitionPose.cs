using SuperMetroid.Core.Samus.Movement;
using SuperMetroid.Core.Samus.Poses;

namespace SuperMetroid.Core.Samus;

/// <summary>
/// Holds the pose Samus takes when nothing transitions her. A decelerating movement type keeps the
/// current pose only while base horizontal speed remains; otherwise the fallback applies.
/// </summary>
public readonly partial record struct SamusNoTransitionPose(SamusPoseId ProspectivePose)
{
    /// <summary>
    /// What Samus's pose becomes when nothing would transition it. A movement type whose no-transition response
    /// is to decelerate keeps her current pose while she still has base horizontal speed and takes her
    /// definition's fallback once she has none; every other movement type takes its definition's fallback regardless.
    /// </summary>
    public static SamusNoTransitionPose Resolve(
        SamusMovementType movementType,
        SamusPoseId currentPose,
        SamusNoInputPose definitionFallback,
        bool hasBaseXSpeed) =>
        hasBaseXSpeed && SamusMomentumResponses.ForNoTransition(movementType) == SamusMomentumResponse.Decelerate
            ? new SamusNoTransitionPose(currentPose)
            : new SamusNoTransitionPose(definitionFallback.From(currentPose));
}
