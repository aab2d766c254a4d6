using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Input;
using SuperMetroid.Core.Samus.Colours;
using SuperMetroid.Core.Samus.Drawing;
using SuperMetroid.Core.Samus.Movement;
using SuperMetroid.Core.Samus.Poses;
using SuperMetroid.Core.Samus.Projectiles;
using SuperMetroid.Core.Spatial;
using System.Diagnostics.CodeAnalysis;

namespace SuperMetroid.Core.Samus.Abilities;

/// <summary>
/// Crystal Flash special attack state-graph node. Owns the phase, the shared ammo countdown, and the colouring slot;
/// movement and colours belong to other states (AD-019, AD-201).
/// </summary>
public sealed partial class SamusCrystalFlashState : IStateGraphNode
{
    /// <summary>Down, Shoot, AimUp, and AimDown, pressed together.</summary>
    internal const GameplayAction RequiredInput = GameplayAction.Down | GameplayAction.Shoot | GameplayAction.AimUp | GameplayAction.AimDown;
    private readonly SharedEscapeAndDrainCount<SamusSuitPickupStage> _ammoCountdown;
    private readonly SamusSpecialColouring _colouring;
    private static IdentityTable<CrystalFlashAmmoKind, Action<SamusState>>? _stepAmmoDrainForCrystalFlashAmmoKind;

    /// <summary>The ammo kind draining this tick; changes only between kinds.</summary>
    public CrystalFlashAmmoKind DrainingAmmo { get; private set; }
    /// <summary>The current phase.</summary>
    public CrystalFlashPhase Phase { get; private set; } = new CrystalFlashPhase.Inactive();
    /// <summary>Raising updates remaining before the ammo drain begins; ends once Samus has risen (CS-201, AD-098).</summary>
    public UpdateCountdown RaiseUpdatesLeft { get; private set; } = UpdateCountdown.Ended();

    /// <summary>The flashing body shader's place in its pulse (CS-202).</summary>
    internal AnimationPlayer<SamusGlowSegment, PictureShade, NoAnimationCue> BodyPulse { get; } =
        SamusGlowPlay.Starting(SamusGlowSegment.Of(SamusGlow.CrystalFlashBody));
    /// <summary>The bubble shader's place in the bubble cycle (CS-202).</summary>
    internal AnimationPlayer<SamusGlowSegment, PictureShade, NoAnimationCue> BubbleTurn { get; } =
        SamusGlowPlay.Starting(SamusGlowSegment.Of(SamusGlow.CrystalFlashBubble));

    /// <summary>
    /// The ammo countdown is shared with Shinespark, so starting a Crystal Flash count overwrites
    /// whatever that move left there.
    /// </summary>
    internal SamusCrystalFlashState(SharedEscapeAndDrainCount<SamusSuitPickupStage> ammoCountdown, SamusSpecialColouring colouring)
    {
        _ammoCountdown = Ensure.NotNull(ammoCountdown, nameof(ammoCountdown));
        _colouring = Ensure.NotNull(colouring, nameof(colouring));
    }

    /// <summary>
    /// Drops straight to Inactive without the finishing steps, so the input locks, immunity and
    /// knockback are left as they stand.
    /// </summary>
    internal void RelinquishMovement() => Phase = new CrystalFlashPhase.Inactive();
    internal void RelinquishSuitColouring() => Colouring = SpecialColouringStage.Showing;
    internal int RaisedHeight { get; set; }
    internal SpecialColouringStage Colouring { get; set; }

    /// <summary>Take the move, or leave everything untouched: it has no press memory, so a blocked press is simply lost.</summary>
    public bool TryBegin(SamusState samus, GameplayAction controllerInput)
    {
        Ensure.NotNull(samus, nameof(samus));
        // Exact equality, not flag containment: holding any button beyond the four blocks the
        // move.
        if (controllerInput != RequiredInput)
            return false;
        // Samus must be vertically still, at 50 health or less, with empty reserves and at least
        // 10 of each ammo kind.
        if (samus.Kinematics.VerticalVelocity.IsMoving || samus.Health >= 51
            || samus.ReserveEnergy != 0
            || samus.Missiles < 10 || samus.SuperMissiles < 10 || samus.PowerBombs < 10)
        {
            return false;
        }
        // Facing is read before the pose changes, and the radii and history follow the new pose
        // before other states are told to give way.
        bool faceLeft = SamusPoseMetadata.IsFacing(samus, SamusFacingDirection.Left);
        samus.ChangePose(faceLeft ? SamusPoseId.CrystalFlashLeftPose : SamusPoseId.CrystalFlashRightPose);
        SamusPoseMetadata.RefreshCollisionRadii(samus);
        samus.CommitPoseHistory();
        samus.Shinespark.RelinquishToCrystalFlash();
        samus.Xray.RelinquishSuitColouring();
        SamusMovementHandOver.ToCrystalFlash(samus);
        samus.InputSnapshot.CrystalFlashPoseInputLocked = true;
        // Raising moves 2 pixels per step until this countdown ends.
        RaiseUpdatesLeft = UpdateCountdown.For(10);
        DrainingAmmo = CrystalFlashAmmoKind.Missiles;
        // The shared countdown is free by now: the Shinespark it may have been counting was just relinquished.
        _ammoCountdown.StartAmmoCountdown(10);
        RaisedHeight = 0;
        _colouring.Take(SamusSpecialColouringKind.CrystalFlash);
        SamusGlowPlay.Restart(BodyPulse, SamusGlowSegment.Of(SamusGlow.CrystalFlashBody));
        SamusGlowPlay.Restart(BubbleTurn, SamusGlowSegment.Of(SamusGlow.CrystalFlashBubble));
        Colouring = SpecialColouringStage.Showing;
        // Knockback is cleared outright here, whereas the later exits hand it back.
        EndHitImmunity(samus);
        samus.Knockback = SamusKnockback.None;
        Phase = new CrystalFlashPhase.Moving.Raising();
        return true;
    }

    /// <summary>One step. Ending the phase means the game's pose change <i>and</i> its phase write (AD-209, CS-201).</summary>
    public CrystalFlashMovementResult Step(SamusState samus, CrystalFlashPhase.Moving moving, int frameCounter)
    {
        Ensure.NotNull(samus, nameof(samus));
        Ensure.NotNull(moving, nameof(moving));
        switch (moving)
        {
            case CrystalFlashPhase.Moving.Raising:
                StepRaising(samus);
                break;
            case CrystalFlashPhase.Moving.DrainingAmmo:
                StepAmmoDrain(samus, frameCounter);
                // Re-zeroed every step, not just once.
                samus.InvincibilityTimer = WrappingCountdown.Start(0);
                samus.KnockbackHold = UpdateCountdown.Ended();
                break;
            default:
                StepFinish(samus);
                break;
        }
        // True only on the one step where raising turned into draining.
        return new CrystalFlashMovementResult(moving is CrystalFlashPhase.Moving.Raising && Phase is CrystalFlashPhase.Moving.DrainingAmmo);
    }

    private void StepRaising(SamusState samus)
    {
        // Subtracts 2 from Y on every raising step, including the one that ends the countdown.
        samus.Position = samus.Position - new Offset16<RoomPixels>(0, 2);
        if (!RaiseUpdatesLeft.StepEnds())
            return;
        SamusPresentation.SetAnimationFrameFromMovementOwner(samus, SamusAnimationFrames.CrystalFlashGlow, 3);
        // StepFinish applies SettleStep only while Y differs from this recorded value.
        RaisedHeight = samus.Position.Y.Whole;
        Phase = new CrystalFlashPhase.Moving.DrainingAmmo();
        samus.AudioRequests.QueueSound((SoundEffectId)RoomSoundStop.Any, SoundRequestPriority.Essential);
        EndHitImmunityAndKnockback(samus);
    }

    /// <summary>
    /// Built lazily on first use and shared by every instance.
    /// </summary>
    private static IdentityTable<CrystalFlashAmmoKind, Action<SamusState>> StepAmmoDrainForCrystalFlashAmmoKind =>
        _stepAmmoDrainForCrystalFlashAmmoKind ??= new IdentityTable<CrystalFlashAmmoKind, Action<SamusState>>(
            new Dictionary<CrystalFlashAmmoKind, Action<SamusState>>
            {
                [CrystalFlashAmmoKind.Missiles] = (SamusState samus) => samus.Missiles = CountsRunBelowZero.DecrementWrapping(samus.Missiles),
                [CrystalFlashAmmoKind.SuperMissiles] = (SamusState samus) => samus.SuperMissiles = CountsRunBelowZero.DecrementWrapping(samus.SuperMissiles),
                [CrystalFlashAmmoKind.PowerBombs] = (SamusState samus) => samus.PowerBombs = CountsRunBelowZero.DecrementWrapping(samus.PowerBombs),
            });

    private void StepAmmoDrain(SamusState samus, int frameCounter)
    {
        var cadence = SamusCadenceDefinitions.CrystalFlashDrain;
        if (!cadence.IsDue(frameCounter))
            return;
        // Each due tick takes one unit and asks for 50 energy; with 10 per kind, 30 ticks ask for
        // 1500 in all.
        StepAmmoDrainForCrystalFlashAmmoKind[DrainingAmmo](samus);
        SamusEnergyRestoration.Restore(samus, 50);
        // The next kind starts only after the shared count reaches zero or below.
        if (!_ammoCountdown.CountDownAmmo().IsZeroOrNegative)
            return;
        if (DrainingAmmo != CrystalFlashAmmoKind.PowerBombs)
        {
            _ammoCountdown.StartAmmoCountdown(10);
            // The order is fixed: Missiles, then SuperMissiles, then PowerBombs.
            DrainingAmmo = DrainingAmmo == CrystalFlashAmmoKind.Missiles ? CrystalFlashAmmoKind.SuperMissiles : CrystalFlashAmmoKind.PowerBombs;
            return;
        }
        // Power bombs empty: the drain stops instantly and the Finishing phase is written directly (CS-201).
        Phase = new CrystalFlashPhase.Moving.Finishing();
        SamusPresentation.SetAnimationFrameFromMovementOwner(samus, SamusAnimationFrames.CrystalFlashFinish, 3);
    }

    private void StepFinish(SamusState samus)
    {
        if (samus.Position.Y.Whole != RaisedHeight)
            samus.Position = samus.Position + CrystalFlashDefinitions.SettleStep;
        // Finishing repeats until the pose reads Standing, settling on every step until then.
        if (SamusPoseMetadata.ReadMovementType(samus) != SamusMovementType.Standing)
            return;
        // A later UpdateColouring call sees Ending, restores the beam shade and frees the slot.
        Colouring = SpecialColouringStage.Ending;
        // The game clears the shared input-lock bit here even though Crystal Flash owns it independently (CS-204).
        samus.InputSnapshot.ShinesparkPoseInputLocked = false;
        samus.InputSnapshot.CrystalFlashPoseInputLocked = false;
        EndHitImmunityAndKnockback(samus);
        Phase = new CrystalFlashPhase.Inactive();
    }

    /// <summary>Returns whether beam colouring remains overridden, so the orchestrator's offset step is skipped.</summary>
    public bool UpdateColouring(SamusColours colours, SamusState samus)
    {
        Ensure.NotNull(colours, nameof(colours));
        Ensure.NotNull(samus, nameof(samus));
        // While another special colouring holds the slot, colours are left alone and the
        // orchestrator's offset step still runs.
        if (!_colouring.Holds(SamusSpecialColouringKind.CrystalFlash))
            return false;
        if (Colouring == SpecialColouringStage.Ending)
        {
            // Only at the very end (AD-158).
            SamusProjectileSystem.ShowBeamShade(colours, samus.EquippedBeams);
            _colouring.Release(SamusSpecialColouringKind.CrystalFlash);
            // Resets the stage to its default so a stale Ending is not carried into the next use.
            Colouring = SpecialColouringStage.Showing;
            // Still true on this final call, so the offset step is skipped once more.
            return true;
        }
        // Each player advances on every call, and colours change only when a new frame begins.
        if (BubbleTurn.StepToNewFrame() is { } bubble)
            colours.LayOverBeams(bubble);
        if (BodyPulse.StepToNewFrame() is { } body)
            colours.LayOverBeams(body);
        return true;
    }

    private static void EndHitImmunity(SamusState samus)
    {
        samus.InvincibilityTimer = WrappingCountdown.Start(0);
        samus.KnockbackHold = UpdateCountdown.Ended();
    }
    private static void EndHitImmunityAndKnockback(SamusState samus)
    {
        EndHitImmunity(samus);
        // Unlike TryBegin, this keeps whatever HandBack returns instead of forcing None.
        samus.Knockback = samus.Knockback.HandBack();
    }
}
