/*
 * Runs Samus's audio follow-ups for a step. It resumes the charging beam sound and stops the speed
 * echo once the boost counter falls below its full stage. When she leaves spin or wall jumping, it
 * stops the spin-jump sound and may arm the charging sound.
 */
using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Input;
using SuperMetroid.Core.Samus.Colours;
using SuperMetroid.Core.Samus.Movement;
using SuperMetroid.Core.Samus.Poses;

namespace SuperMetroid.Core.Samus;

public static partial class SamusPostDrawAudio
{
    public static void Step(
        SamusState samus,
        SamusMovementType previousMovement,
        GameplayAction controllerInput)
    {
        SamusHurtFlash.ResumeChargingBeamSound(samus, controllerInput);

        SamusHorizontalSpeedState speed = samus.HorizontalSpeed;

        if (speed.EchoSoundPlaying)
        {
            if (!speed.SpeedBoostCounter.IsAtFullStage)
            {
                speed.EchoSoundPlaying = false;
                samus.AudioRequests.QueueSound(
                    (SoundEffectId)RoomSoundStop.SpeedBoosterOrElevator,
                    SoundRequestPriority.Essential);
            }
        }

        // Only a change from spin or wall jumping to some other movement type goes further.
        if (previousMovement is not (SamusMovementType.SpinJumping or SamusMovementType.WallJumping))
        {
            return;
        }

        SamusMovementType currentMovement = SamusPoseMetadata.ReadMovementType(samus);
        if (currentMovement is SamusMovementType.SpinJumping or SamusMovementType.WallJumping)
        {
            return;
        }

        samus.AudioRequests.QueueSound((SoundEffectId)SamusSoundStop.SpinJump, SoundRequestPriority.Essential);

        // Arms the charging sound only when HasCharged(16) holds and Shoot is still held in this
        // input.
        if (samus.BeamCharge.HasCharged(16) && (controllerInput & GameplayAction.Shoot) != 0)
        {
            samus.ChargingSound.Arm();
        }
    }
}
