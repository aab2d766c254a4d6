/*
 * Holds a gunship's mutable phase, countdowns and motion values; each countdown starts ended
 * except the rumble, which starts running for the engine rumble length.
 */
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Gunship;

internal sealed partial class GunshipState
{
    internal GunshipState(GunshipPhase phase)
    {
        Phase = phase;
    }

    public UpdateCountdown PhaseTimer { get; internal set; } = UpdateCountdown.Ended();

    public GunshipIdleBob Bob { get; internal set; } = GunshipIdleBob.First;

    public UpdateCountdown BobTimer { get; internal set; } = UpdateCountdown.Ended();

    public UpdateCountdown EngineSoundTimer { get; internal set; } = UpdateCountdown.Ended();

    public int BaseY { get; internal set; }

    public GunshipLandingBrake LandingBrake { get; internal set; } = GunshipLandingBrake.First;

    /// <summary>
    /// Get-only, so the one countdown created here, lasting 128 frames, is kept for the object's
    /// lifetime.
    /// </summary>
    public UpdateCountdown Rumble { get; } =
        UpdateCountdown.Lasting(GunshipTakeoffDefinitions.EngineRumbleFrames);

    public GunshipPhase Phase { get; internal set; }

    public SignedEightEight EscapeVelocity { get; internal set; }

    internal void AccelerateEscape()
    {
        EscapeVelocity =
            EscapeVelocity + GunshipMotionDefinitions.EscapeAcceleration;

        // Once the sum reaches the trigger, the velocity is replaced by the cap rather than kept,
        // so any overshoot never persists.
        if (EscapeVelocity >= GunshipMotionDefinitions.EscapeVelocityCapTrigger)
        {
            EscapeVelocity = GunshipMotionDefinitions.EscapeVelocityCap;
        }
    }
}
