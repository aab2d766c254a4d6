using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Samus.Hud;
using SuperMetroid.Core.Samus.Movement;
using SuperMetroid.Core.Samus.Poses;

namespace SuperMetroid.Core.Samus.Grapple;

/// <summary>
/// Whether the HUD's selection lets the grapple button fire the beam.
/// </summary>
internal static partial class SamusGrappleHudInput
{
    /// <summary>
    /// The grapple must be the selected HUD item and equipped, Samus's movement must not cancel
    /// firing, and a posture transition must admit weapons.
    /// </summary>
    internal static bool IsSelectedAndAdmitted(
        SamusState samus,
        PostureAdmissionBeyondTransitions<SamusPoseId> postureAdmission)
    {
        Ensure.NotNull(samus);
        SamusMovementType movement = SamusPoseMetadata.ReadMovementType(samus);
        return samus.SelectedHudItem == HudItem.Grapple
            && samus.EquippedItems.HasAny(SamusEquipmentFlags.GrappleBeam)
            && !GrappleConnections.CancelsFiring(movement)
            && (SamusHudObservations.SelectionMode(movement) != SamusHudSelectionMode.Transition
                || SamusHudInput.PostureTransitionAdmitsWeapons(samus.Pose, grappleActive: false, postureAdmission));
    }
}
