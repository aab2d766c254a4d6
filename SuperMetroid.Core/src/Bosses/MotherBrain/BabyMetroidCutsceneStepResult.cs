/*
 * Holds what one baby Metroid cutscene step produced: flying phase before and after, queued
 * sounds, dust, fade images, started animation and visibility. The two derived flags each detect
 * one phase transition by comparing the before and after phases.
 */
using System.Collections.Generic;

namespace SuperMetroid.Core.Bosses.MotherBrain;

/// <summary>
/// One sampled result from advancing the Mother Brain baby Metroid cutscene.
/// </summary>
[StateGraph(typeof(BabyMetroidCutsceneStep))]
public readonly partial record struct BabyMetroidCutsceneStepResult(
    BabyMetroidCutscenePhase.Flying PhaseBefore,
    BabyMetroidCutscenePhase.Flying PhaseAfter,
    bool BabyDeleted,
    bool LatchSoundQueued,
    IReadOnlyList<BabyMetroidReleaseDustRequest> ReleaseDustClouds,
    bool AmbientCrySoundQueued,
    DustExplosionRequest? DeathExplosion,
    MotherBrainFadeImage? BabyFadeImage,
    MotherBrainFadeImage? RecoveryLightsImage,
    MotherBrainBabySegment? StartedAnimation,
    BabyMetroidVisibilityRequest Visibility)
{
    /// <summary>
    /// True only when this step moved from FinalCharge to TakeFinalBlow; staying in FinalCharge
    /// gives false.
    /// </summary>
    public bool FatalBlowStarted =>
        PhaseBefore is BabyMetroidCutscenePhase.Flying.FinalCharge &&
        PhaseAfter is BabyMetroidCutscenePhase.Flying.TakeFinalBlow;

    /// <summary>
    /// Likewise true only for the step from PlaySamusTheme into PrepareSamusForHyperBeam.
    /// </summary>
    public bool SamusThemeStarted =>
        PhaseBefore is BabyMetroidCutscenePhase.Flying.PlaySamusTheme &&
        PhaseAfter is BabyMetroidCutscenePhase.Flying.PrepareSamusForHyperBeam;
}
