/*
 * Plays the suit pickup cutscene as a staged light-beam animation and grants the suit partway
 * through. Begin resets the beam, stops Samus's movement, poses her, locks her controls, places
 * her relative to the camera and queues the pickup sound. Each later Step either counts down the
 * wait or runs the handler for the current stage through a lookup table, and then records progress
 * for the stage now current. Stages run in order: beam appears, uniform widening, curved widening,
 * suit reveal, beam shrinking, dissipation and finish. Finish ends the run and unlocks control.
 */
using System;
using System.Collections.Generic;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Rooms.RoomObjects;
using SuperMetroid.Core.Samus.Colours;
using SuperMetroid.Core.Samus.Movement;
using SuperMetroid.Core.Samus.Poses;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Samus.Abilities;

public sealed partial class SamusSuitPickupState : IStateGraphNode
{
    /// <summary>
    /// While this is running, Step only counts it down and leaves the stage alone. In the code
    /// shown, only Begin restarts it.
    /// </summary>
    [StateGraph] private readonly UpdateCountdown _lightBeamWait = UpdateCountdown.Ended();
    /// <summary>
    /// Null means no pickup is running; IsActive tests it, Begin sets it through Stage and Finish
    /// clears it.
    /// </summary>
    private SamusSuitPickupStage? runningStage;
    /// <summary>
    /// Vertical progress of the beam: it rises by 8 per step while the beam appears, goes back to 0
    /// at the reveal, and grows by the current speed while the beam shrinks.
    /// </summary>
    private int _lightBeamLines;
    /// <summary>
    /// The left and right edges are screen columns, kept in the range 0 to 255 by ScreenColumn.
    /// </summary>
    private int _lightBeamLeft;
    private int _lightBeamRight;
    /// <summary>
    /// Only the whole-pixel part is used as the per-step distance. The speed grows during curved
    /// widening, is halved at the reveal and falls toward a floor while the beam shrinks.
    /// </summary>
    private SignedEightEight _lightBeamSpeed;
    /// <summary>
    /// Both tables are built on first use and then cached; the lambdas read the instance's fields
    /// when they run.
    /// </summary>
    private IdentityTable<SamusSuitPickupStage, Action<SamusState, SamusColours>>? _stepForStage;
    private IdentityTable<SamusSuitPickupStage, Action<SamusState>>? _leaveProgressForStage;

    public SamusSuitPickupKind Kind { get; private set; }
    /// <summary>Whether a suit pickup is running: it has begun and not yet finished.</summary>
    internal bool IsActive => runningStage is not null;

    /// <summary>
    /// Reading this while nothing is running returns the enum default instead of null. Setting it
    /// makes the pickup active.
    /// </summary>
    internal SamusSuitPickupStage Stage
    {
        get => runningStage ?? default(SamusSuitPickupStage);
        set => runningStage = value;
    }
    public RgbColor BeamColor { get; private set; }
    public SamusSuitPickupBeam Beam { get; private set; }

    public void Begin(
        SamusState samus,
        Position16<RoomPixels> cameraPosition,
        SamusSuitPickupKind kind)
    {
        Ensure.NotNull(samus, nameof(samus));

        Kind = kind;
        // Varia gets the Varia beam shade and every other kind gets the Gravity shade.
        BeamColor = (kind == SamusSuitPickupKind.Varia
            ? SamusShadeDefinitions.SuitPickup.VariaBeam
            : SamusShadeDefinitions.SuitPickup.GravityBeam).ToColour();
        Stage = SamusSuitPickupStage.LightBeamAppears;
        _lightBeamLines = 0;
        _lightBeamLeft = 0;
        _lightBeamRight = 0;
        // Because of this wait, the first Step calls after Begin only count down before the beam
        // starts appearing.
        _lightBeamWait.Restart(2);
        // Records the starting stage with zero lines before any step has run.
        LeaveProgress(samus);
        _lightBeamSpeed = SuitPickupBeamDefinitions.InitialWideningSpeed;
        Beam = SamusSuitPickupBeam.None;

        // Clears run momentum, speeds, vertical velocity and morph-ball bounce so Samus stays
        // still during the cutscene.
        samus.HorizontalSpeed.CancelRunningMomentum(
            SamusPoseMetadata.ReadFacingDirection(samus));
        samus.HorizontalSpeed.ExtraRunSpeed = default;
        samus.HorizontalSpeed.BaseSpeed = default;
        samus.HorizontalSpeed.AccelerationMode = SamusAccelerationMode.Accelerating;
        samus.Kinematics.VerticalVelocity = SamusVerticalVelocity.Still;
        samus.MorphBallBounceState = null;
        // Checks for the other suit: picking up Varia checks for Gravity, and picking up Gravity
        // checks for Varia. If Samus already wears one, she keeps the suited pose instead of
        // dropping to the power suit pose.
        bool hasTargetEquipment = kind == SamusSuitPickupKind.Varia
            ? samus.EquippedItems.HasAny(SamusEquipmentFlags.GravitySuit)
            : samus.EquippedItems.HasAny(SamusEquipmentFlags.VariaSuit);
        samus.ChangePose(hasTargetEquipment
            ? SamusPoseId.ForwardFacingSuitedPose
            : SamusPoseId.ForwardFacingPowerSuitPose);
        SamusPoseMetadata.RefreshCollisionRadii(samus);
        samus.CommitPoseHistory();
        samus.Control.LockForSuitPickup();
        // Puts Samus 120 pixels right of and 136 pixels below the camera origin. A camera at (256,
        // 0) places her at (376, 136).
        samus.Position = samus.Position.WithWhole(new Position16<RoomPixels>(
            cameraPosition.X + 120,
            cameraPosition.Y + 136));
        // Makes the previous position match the new one so the jump is not treated as movement.
        samus.WritePreviousXPosition(samus.Position.X.Whole);
        samus.WritePreviousYPosition(samus.Position.Y.Whole);
        samus.AudioRequests.QueueSound((SoundEffectId)EnemySound.SuitAcquired, SoundRequestPriority.Normal);
    }

    private IdentityTable<SamusSuitPickupStage, Action<SamusState, SamusColours>> StepForSamusSuitPickupStage =>
        _stepForStage ??= new IdentityTable<SamusSuitPickupStage, Action<SamusState, SamusColours>>(
            new Dictionary<SamusSuitPickupStage, Action<SamusState, SamusColours>>
            {
                [SamusSuitPickupStage.LightBeamAppears] = (samus, colours) => StepLightBeamAppears(),
                [SamusSuitPickupStage.UniformWidening] = (samus, colours) => StepUniformWidening(),
                [SamusSuitPickupStage.CurvedWidening] = (samus, colours) => StepCurvedWidening(),
                [SamusSuitPickupStage.RevealSuit] = (samus, colours) => RevealSuit(samus, colours),
                [SamusSuitPickupStage.LightBeamShrinks] = (samus, colours) => StepLightBeamShrinks(),
                [SamusSuitPickupStage.LightBeamDissipates] = (samus, colours) => StepLightBeamDissipates(),
                [SamusSuitPickupStage.Finish] = (samus, colours) => Finish(samus),
            });

    /// <summary>
    /// Does nothing until Begin has been called, and does nothing again after Finish.
    /// </summary>
    public void Step(SamusState samus, SamusColours colours)
    {
        Ensure.NotNull(samus, nameof(samus));
        Ensure.NotNull(colours, nameof(colours));
        if (!IsActive)
        {
            return;
        }

        if (_lightBeamWait.IsRunning)
        {
            _lightBeamWait.Count();
            return;
        }

        // Progress is recorded after the handler runs, so it reflects any stage change the handler
        // just made.
        StepForSamusSuitPickupStage[Stage](samus, colours);
        LeaveProgress(samus);
    }

    /// <summary>
    /// Stages that work on line counts report lines; stages that work on column edges report the
    /// left and right edges.
    /// </summary>
    private IdentityTable<SamusSuitPickupStage, Action<SamusState>> LeaveProgressForSamusSuitPickupStage =>
        _leaveProgressForStage ??= new IdentityTable<SamusSuitPickupStage, Action<SamusState>>(
            new Dictionary<SamusSuitPickupStage, Action<SamusState>>
            {
                [SamusSuitPickupStage.LightBeamAppears] = samus => samus.SparkCarryover.LeaveLines(Stage, _lightBeamLines),
                [SamusSuitPickupStage.RevealSuit] = samus => samus.SparkCarryover.LeaveLines(Stage, _lightBeamLines),
                [SamusSuitPickupStage.LightBeamShrinks] = samus => samus.SparkCarryover.LeaveLines(Stage, _lightBeamLines),
                [SamusSuitPickupStage.UniformWidening] = samus => samus.SparkCarryover.LeaveEdges(Stage, _lightBeamLeft, _lightBeamRight),
                [SamusSuitPickupStage.CurvedWidening] = samus => samus.SparkCarryover.LeaveEdges(Stage, _lightBeamLeft, _lightBeamRight),
                [SamusSuitPickupStage.LightBeamDissipates] = samus => samus.SparkCarryover.LeaveEdges(Stage, _lightBeamLeft, _lightBeamRight),
                [SamusSuitPickupStage.Finish] = samus => samus.SparkCarryover.LeaveEdges(Stage, _lightBeamLeft, _lightBeamRight),
            });

    private void LeaveProgress(SamusState samus)
    {
        LeaveProgressForSamusSuitPickupStage[Stage](samus);
        samus.EscapeAndDrainCount.LeaveSuitPickupStage(Stage);
    }
    private void StepLightBeamAppears()
    {
        // After 16 steps the count reaches 128 and the beam starts to widen.
        _lightBeamLines += 8;
        Beam = new SamusSuitPickupBeam(
            SamusSuitPickupBeamShape.GrowingFromEdges,
            SuitPickupBeamDefinitions.NarrowBeamEdges.Left,
            SuitPickupBeamDefinitions.NarrowBeamEdges.Right,
            _lightBeamLines);
        if (_lightBeamLines >= 128)
        {
            Stage = SamusSuitPickupStage.UniformWidening;
            // Seeds the edges that uniform widening pushes outward.
            SetLightBeamEdges(SuitPickupBeamDefinitions.NarrowBeamEdges);
        }
    }

    private void StepUniformWidening()
    {
        int d = _lightBeamSpeed.WholePixels;
        int unclampedLeft = _lightBeamLeft - d;
        int unclampedRight = _lightBeamRight + d;
        _lightBeamLeft = ScreenColumn(unclampedLeft);
        _lightBeamRight = ScreenColumn(unclampedRight);
        Beam = new SamusSuitPickupBeam(
            SamusSuitPickupBeamShape.Column,
            _lightBeamLeft,
            _lightBeamRight,
            0);
        // Uses the unwrapped left edge so the wrap cannot hide the crossing. With left at 100 and
        // speed 4, the result is 96, which is below 97, so the next step is curved widening.
        if (unclampedLeft < 97)
        {
            Stage = SamusSuitPickupStage.CurvedWidening;
            SetLightBeamEdges(SuitPickupBeamDefinitions.CurvedWideningStart);
        }
    }

    private void StepCurvedWidening()
    {
        // The colour moves toward white on every curved step, no matter which suit is being picked
        // up.
        AdvanceColorTowardWhite();

        int d = _lightBeamSpeed.WholePixels;
        int candidateLeft = _lightBeamLeft - d;
        int candidateRight = _lightBeamRight;
        // Once the left edge would reach 0 or less, both edges snap to the full width 0 to 255.
        // Until then the right edge grows and is capped at 255.
        if (candidateLeft <= 0)
        {
            candidateLeft = 0;
            candidateRight = 255;
        }
        else
        {
            candidateRight = Math.Min(candidateRight + d, 255);
        }

        _lightBeamLeft = ScreenColumn(candidateLeft);
        _lightBeamRight = ScreenColumn(candidateRight);
        Beam = new SamusSuitPickupBeam(
            SamusSuitPickupBeamShape.CurvedColumn,
            _lightBeamLeft,
            _lightBeamRight,
            0);
        // Speed rises after the move, so the faster speed only applies from the next step.
        _lightBeamSpeed += SuitPickupBeamDefinitions.WideningAcceleration;
        // The candidate edges are compared before wrapping. The snap branch above produces (0,
        // 255).
        if (new SuitPickupBeamEdges(candidateLeft, candidateRight)
            == SuitPickupBeamDefinitions.FullScreenEdges)
        {
            Stage = SamusSuitPickupStage.RevealSuit;
            // The shrinking stage starts from half the final widening speed, with the line count
            // back at 0.
            _lightBeamSpeed = _lightBeamSpeed.Halved();
            _lightBeamLines = 0;
        }
    }

    /// <summary>
    /// Runs for a single step. It sets the suit flag in both equipped and collected items, switches
    /// to the suited pose and applies the suit shade before the beam shrinks.
    /// </summary>
    private void RevealSuit(SamusState samus, SamusColours colours)
    {
        SamusEquipmentFlags flag = Kind == SamusSuitPickupKind.Varia
            ? SamusEquipmentFlags.VariaSuit
            : SamusEquipmentFlags.GravitySuit;
        samus.EquippedItems |= flag;
        samus.CollectedItems |= flag;
        samus.ChangePose(SamusPoseId.ForwardFacingSuitedPose);
        SamusPoseMetadata.RefreshCollisionRadii(samus);
        samus.CommitPoseHistory();
        SamusSuitShade.Show(colours, samus.EquippedItems);
        Stage = SamusSuitPickupStage.LightBeamShrinks;
    }

    private void StepLightBeamShrinks()
    {
        // Gravity fades toward its beam blue; every other kind fades toward Varia orange.
        if (Kind == SamusSuitPickupKind.Gravity)
        {
            AdvanceColorTowardBlue();
        }
        else
        {
            AdvanceColorTowardOrange();
        }

        _lightBeamLines += _lightBeamSpeed.WholePixels;
        // Keeps the current edges and colour and changes only the shape and progress.
        Beam = Beam with
        {
            Shape = SamusSuitPickupBeamShape.ClosingCurvedColumn,
            Progress = _lightBeamLines,
        };
        // Slows down each step but never drops below the floor. This keeps the line count rising
        // until it reaches 128.
        SignedEightEight nextSpeed =
            _lightBeamSpeed - SuitPickupBeamDefinitions.ShrinkingDeceleration;
        _lightBeamSpeed = nextSpeed < SuitPickupBeamDefinitions.MinimumShrinkingSpeed
            ? SuitPickupBeamDefinitions.MinimumShrinkingSpeed
            : nextSpeed;
        if (_lightBeamLines >= 128)
        {
            Stage = SamusSuitPickupStage.LightBeamDissipates;
            SetLightBeamEdges(SuitPickupBeamDefinitions.DissipationStart);
        }
    }

    private void StepLightBeamDissipates()
    {
        // The edges are narrowed and then wrapped into screen columns.
        int narrowedLeft = SuitPickupClosingLineWrap.NarrowedLeft(_lightBeamLeft);
        int narrowedRight = SuitPickupClosingLineWrap.NarrowedRight(_lightBeamRight);
        _lightBeamLeft = ScreenColumn(narrowedLeft);
        _lightBeamRight = ScreenColumn(narrowedRight);
        Beam = new SamusSuitPickupBeam(
            SamusSuitPickupBeamShape.CenterLine,
            _lightBeamLeft,
            _lightBeamRight,
            0);
        // Tests the unwrapped left edge; once it reaches 112, the next step finishes.
        if (narrowedLeft >= 112)
        {
            Stage = SamusSuitPickupStage.Finish;
        }
    }

    /// <summary>
    /// Clears the beam, colour and counters and gives control back. The suit flags set at the
    /// reveal are kept.
    /// </summary>
    private void Finish(SamusState samus)
    {
        Beam = SamusSuitPickupBeam.None;
        runningStage = null;
        _lightBeamLines = 0;
        _lightBeamLeft = 0;
        _lightBeamRight = 0;
        BeamColor = RgbColor.Black;
        samus.Control.Unlock();
    }

    private void SetLightBeamEdges(SuitPickupBeamEdges edges)
    {
        _lightBeamLeft = edges.Left;
        _lightBeamRight = edges.Right;
    }

    /// <summary>
    /// Wraps any integer into 0 to 255, including negative values. For example, -3 becomes 253 and
    /// 260 becomes 4.
    /// </summary>
    private static int ScreenColumn(int column) => (column % 256 + 256) % 256;

    private void AdvanceColorTowardWhite()
    {
        FadeLevelColour white = SamusShadeDefinitions.SuitPickup.White;
        FadeLevelColour current = BeamColor.FadeLevels;
        // Each channel goes up 2 levels per step and is capped at white's level for that channel.
        FadeLevelColour next = current.Map(
            (channel, level) => Math.Min(
                level + 2,
                white[channel]));
        BeamColor = next.ToColour();
    }

    private void AdvanceColorTowardOrange() =>
        StepColorDownToward(SamusShadeDefinitions.SuitPickup.VariaOrange);

    private void AdvanceColorTowardBlue() =>
        StepColorDownToward(SamusShadeDefinitions.SuitPickup.GravityBeam);

    /// <summary>
    /// Lowers each channel that differs from the target by one level per step. Channels already
    /// equal to the target stay as they are.
    /// </summary>
    private void StepColorDownToward(FadeLevelColour target)
    {
        FadeLevelColour current = BeamColor.FadeLevels;
        FadeLevelColour next = current.Map(
            (channel, level) => level == target[channel] ? level : level - 1);
        BeamColor = next.ToColour();
    }
}
