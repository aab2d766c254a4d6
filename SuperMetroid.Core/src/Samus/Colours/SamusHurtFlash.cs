using SuperMetroid.Core;

using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Input;
using SuperMetroid.Core.Samus.Artwork;
using SuperMetroid.Core.Samus.Drawing;
using SuperMetroid.Core.Samus.Grapple;

namespace SuperMetroid.Core.Samus.Colours;

public static partial class SamusHurtFlash
{
    /// <summary>
    /// One flash update: nothing while idle, the impact sound at update 2, flashing colours for
    /// updates up to 6, sound recovery when the count reaches 40, and clearing at 60.
    /// </summary>
    public static void Update(
        SamusColours colours,
        SamusState samus,
        GameplayAction controllerInput)
    {
        Ensure.NotNull(colours);
        Ensure.NotNull(samus);
        if (samus.HurtFlash.IsIdle)
        {
            return;
        }

        var updateCount = samus.HurtFlash.Count;

        // No impact sound in cinematic presentation or while rainbow-beam knockback holds the
        // pose.
        if (updateCount == SamusHurtFlashDefinitions.ImpactSoundUpdate
            && samus.Presentation.Mode != SamusPresentationMode.Cinematic
            && !samus.Drained.HoldsRainbowBeamKnockback(samus.Pose))
        {
            samus.AudioRequests.QueueSound(SamusSound.SamusDamaged, SoundRequestPriority.Normal);
        }

        // After update 6 this method no longer sets the suit colours.
        if (updateCount <= SamusHurtFlashDefinitions.ColouredUpdates)
        {
            // Hurt shade in the second half of each cadence period, otherwise the intro shade or
            // the normal suit, which makes the flicker.
            if (SamusCadenceDefinitions.HurtColoursShown.IsInSecondHalfAt(updateCount))
            {
                colours.ShowSuit(SamusShades.Hurt(SamusHurtColorVariant.Hurt));
            }
            else if (samus.Presentation.Mode == SamusPresentationMode.Cinematic)
            {
                colours.ShowSuit(SamusShades.Hurt(SamusHurtColorVariant.Intro));
            }
            else
            {
                SamusSuitShade.Show(colours, samus.EquippedItems);
            }
        }

        // Recovery and clearing test the advanced count, so they fire on the update that moves it
        // to 40 and to 60.
        var nextCount = samus.HurtFlash.Advance();
        if (nextCount == SamusHurtFlashDefinitions.SoundRecoveryCount)
        {
            RecoverInterruptedSound(samus, controllerInput);
        }

        if (nextCount >= SamusHurtFlashDefinitions.EndingUpdate)
        {
            samus.HurtFlash.Clear();
        }
    }

    /// <summary>
    /// Resumes the beam-charge loop that a damage flinch interrupted, returning
    /// whether fire is still held so the caller can start the charge visuals too.
    /// The saved flag is consumed either way; the looping sound re-arms only while
    /// fire is held, so a flinch never restarts a charge that has been released.
    /// </summary>
    public static bool ResumeChargingBeamSound(SamusState samus, GameplayAction controllerInput)
    {
        Ensure.NotNull(samus);
        if (!samus.ChargingSound.Take())
        {
            return false;
        }

        var firing = controllerInput.HasFlag(GameplayAction.Shoot);
        if (firing)
        {
            samus.AudioRequests.QueueSound(SamusSound.ResumeChargingBeam, SoundRequestPriority.High);
        }

        return firing;
    }

    private static void RecoverInterruptedSound(
        SamusState samus,
        GameplayAction controllerInput)
    {
        // At most one sound is restored. Spin wins over charge, and while grappling only phases
        // that play the grapple sound requeue it.
        if (samus.Grapple.Phase == GrapplePhase.Inactive)
        {
            var spinSound = SamusSpinSound.Select(samus);
            if (spinSound is { } sound)
            {
                samus.AudioRequests.QueueSound(sound, SoundRequestPriority.High);
                return;
            }

            if (samus.BeamCharge.HasCharged(16) && controllerInput.HasFlag(GameplayAction.Shoot))
            {
                // Only the held-fire continuation is armed; the caller starts it
                // once this frame's shot decisions have settled.
                samus.ChargingSound.Arm();
            }
        }
        else if (samus.Grapple.Phase.PlaysGrappleSound)
        {
            samus.AudioRequests.QueueSound(SamusSound.Grappling, SoundRequestPriority.High);
        }
    }

}
