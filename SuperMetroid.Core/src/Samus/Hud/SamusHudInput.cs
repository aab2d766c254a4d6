/*
 * Maps the admission category that pose metadata gives a pose to a yes or no on whether weapons
 * are admitted during a posture transition.
 */
using System;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Samus.Poses;
#nullable restore
namespace SuperMetroid.Core.Samus.Hud;

/// <summary>
/// Cross-module answers the HUD asks of Samus.
/// </summary>
internal static partial class SamusHudInput
{
    public static bool PostureTransitionAdmitsWeapons(
        SamusPoseId pose,
        bool grappleActive,
        PostureAdmissionBeyondTransitions<SamusPoseId> beyond)
    {
        SamusPostureTransitionAdmission admission = SamusPoseMetadata.PostureTransitionAdmission(pose);
        // MorphKeepsCharge admits only while grapple is active. AnsweredBeyondTransitions defers
        // to the supplied callback. Because it uses the non-short-circuit |, AdmitsWeapons(pose)
        // runs even when grapple is active. Only that arm passes beyond through Ensure.NotNull, so
        // other categories never touch it. An undefined category value throws.
        return admission switch
        {
            SamusPostureTransitionAdmission.AlwaysAdmits => true,
            SamusPostureTransitionAdmission.NeverAdmits => false,
            SamusPostureTransitionAdmission.CrouchOrStandAdmits => true,
            SamusPostureTransitionAdmission.MorphKeepsCharge => grappleActive,
            SamusPostureTransitionAdmission.AnsweredBeyondTransitions =>
                Ensure.NotNull(beyond, nameof(beyond)).AdmitsWeapons(pose) | grappleActive,
            _ => throw new InvalidOperationException(
                $"Undefined {nameof(SamusPostureTransitionAdmission)} {admission}."),
        };
    }
}
