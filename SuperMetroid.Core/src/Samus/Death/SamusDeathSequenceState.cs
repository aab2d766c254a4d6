/*
 * Runs Samus's death sequence as a state machine whose current stage object lives in one field and
 * moves from pre-flash to flash to suit explosion to complete. Begin puts Samus in the death pose,
 * resets every timer and animation, records her screen position and hands control to the pre-flash
 * stage. The caller then calls Step once per update; the current stage does the work and may
 * replace the stage field itself. Each Step returns a draw choice, which the caller passes to Draw
 * to pick a drawing action. Whiteout colour set during the explosion reaches the screen through
 * ShadeGameplay.
 */
using System.Collections.Immutable;
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Samus.Abilities;
using SuperMetroid.Core.Samus.Artwork;
using SuperMetroid.Core.Samus.Colours;
using SuperMetroid.Core.Samus.Drawing;
using SuperMetroid.Core.Samus.Poses;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Samus.Death;

public sealed partial class SamusDeathSequenceState : IGameplayShadingSource
{
    /// <summary>
    /// Stages other than the explosion are shared singletons with no state of their own. The
    /// explosion stage is created for each run because it owns its animation player.
    /// </summary>
    private DeathStage stage = NotDyingStage.Instance;

    /// <summary>
    /// Starts ended so that a sequence that has not begun has no pending wait. Begin sets it to 16
    /// updates.
    /// </summary>
    public UpdateCountdown PreFlashingTimer { get; private set; } = UpdateCountdown.Ended();

    public SamusDeathSequencePhase Phase => stage.Phase;

    internal AnimationPlayer<SamusDeathFlashSegment, SamusDeathShade, NoAnimationCue> Flash { get; set; } = SamusDeathAnimations.FlashStarting();
    /// <summary>
    /// Set by Begin to 60 updates. When it ends, the flash stage switches to the explosion.
    /// </summary>
    internal UpdateCountdown Flashing { get; set; } = UpdateCountdown.Ended();

    /// <summary>
    /// Stays null until the first new explosion frame starts it. From then on, ApplyWhiteout steps
    /// it on each explosion update.
    /// </summary>
    internal AnimationPlayer<SamusWhiteoutSegment, SamusWhiteoutShade, NoAnimationCue>? WhiteoutBrightening { get; private set; }
    public bool IsActive => Phase is not SamusDeathSequencePhase.Inactive;
    public RgbColor? Whiteout { get; private set; }
    internal Offset16<ScreenPixels> ScreenPosition { get; set; }

    /// <summary>
    /// Has a value only during the explosion stage while its animation is still running. Otherwise
    /// it is null, and DrawExplosion draws nothing.
    /// </summary>
    internal SamusDeathExplosionFrame? ExplosionFrame =>
        stage is ExplosionStage { Explosion: { HasStopped: false } explosion }
        ? explosion.Shown
        : null;
    internal HorizontalDirection Facing { get; set; }

    /// <summary>
    /// Starts the death sequence.
    /// </summary>
    public void Begin(SamusState samus, Position16<RoomPixels> cameraPosition)
    {
        Ensure.NotNull(samus);
        // IsActive is true for every begun phase, so only a finished sequence may be restarted.
        // Calling Begin while any earlier stage is running throws.
        if (IsActive && stage is not CompleteStage) { throw new InvalidOperationException("Samus death sequence is already running."); }

        var movement = samus.ReadMovementType();
        Facing = samus.ReadFacingDirection() == SamusFacingDirection.Left
            ? HorizontalDirection.Left
            : HorizontalDirection.Right;
        var pose = Facing switch
        {
            HorizontalDirection.Left => SamusPoseId.DeathSequenceLeftPose,
            HorizontalDirection.Right => SamusPoseId.DeathSequenceRightPose,
            _ => throw new InvalidOperationException($"Undefined {nameof(HorizontalDirection)} {Facing}."),
        };

        // The first death frame depends on the movement type Samus had when she died.
        var firstFrame = SamusDeathSequenceFrames.InitialFrame(movement);

        samus.ChangePose(pose);
        // Radii are refreshed after the pose change so that collision matches the death pose.
        samus.RefreshCollisionRadii();
        samus.CommitPoseHistory();
        SamusPresentation.SetAnimationFrameFromMovementOwner(samus, firstFrame, 2);

        // Captured once. The explosion is drawn at this screen offset for the whole sequence, even
        // if the camera moves.
        ScreenPosition = samus.Position.Whole.RelativeToCamera(cameraPosition);
        PreFlashingTimer = UpdateCountdown.Lasting(16);
        // These resets matter on a restart after completion. Without them, the old flash progress
        // and the final whiteout would carry over.
        Flash = SamusDeathAnimations.FlashStarting();
        Flashing = UpdateCountdown.Lasting(60);
        WhiteoutBrightening = null;
        Whiteout = null;

        // Death stops the spin-jump sound so it can't keep sounding.
        if (SamusMovementTypeDefinitions.Movements[movement].SpinSoundEndsOnDeath)
        {
            samus.AudioRequests.QueueSound(SamusSoundStop.SpinJump, SoundRequestPriority.Normal);
        }

        // The stage is set last, so Step finds everything above already initialised.
        stage = PreFlashStage.Instance;
    }

    /// <summary>Steps Samus's death sequence.</summary>
    /// <remarks>When <see cref="Phase"/> reaches <see cref="SamusDeathSequencePhase.Begun.Complete">complete</see>, game play should continue.</remarks>
    public SamusDeathSequenceStepResult Step(SamusState samus, SamusDeathSequencePhase.Begun begun, SamusColours samusColours, SamusDeathSteps artwork)
    {
        Ensure.NotNull(samus);
        Ensure.NotNull(begun);
        Ensure.NotNull(samusColours);
        Ensure.NotNull(artwork);

        // Stages that do not step, not dying and complete, change nothing and just draw the pose.
        var draw = stage is SteppingDeathStage steppingDeathStage
            ? steppingDeathStage.Step(new(this, samus, samusColours, artwork))
            : SamusDeathDraw.Pose;

        // Phase is read after the step. The update that finishes the explosion therefore reports
        // Completed on that same update.
        var completed = Phase is SamusDeathSequencePhase.Begun.Complete;

        return new(draw, Completed: completed);
    }

    private abstract partial class DeathStage : IStateGraphNode
    {
        internal abstract SamusDeathSequencePhase Phase { get; }
    }

    private abstract partial class SteppingDeathStage : DeathStage
    {
        internal abstract SamusDeathDraw Step(DeathUpdate update);
    }

    /// <summary>
    /// Bundles one update's arguments so the nested stages can reach and change the sequence's
    /// private state.
    /// </summary>
    private readonly record struct DeathUpdate(SamusDeathSequenceState Sequence, SamusState Samus, SamusColours Colours, SamusDeathSteps Artwork);

    private sealed partial class NotDyingStage : DeathStage
    {
        internal override SamusDeathSequencePhase Phase { get; } = new SamusDeathSequencePhase.Inactive();

        internal static NotDyingStage Instance { get; } = new();
    }

    private sealed partial class PreFlashStage : SteppingDeathStage
    {
        internal override SamusDeathSequencePhase Phase { get; } = new SamusDeathSequencePhase.Begun.PreFlashing();

        internal static PreFlashStage Instance { get; } = new();

        internal override SamusDeathDraw Step(DeathUpdate update)
        {
            SamusPresentation.AnimateDeathFrame(update.Samus);
            // On the update the timer ends, only the stage changes. Flashing starts on the next
            // Step.
            if (update.Sequence.PreFlashingTimer.StepEnds()) { update.Sequence.stage = FlashStage.Instance; }
            return SamusDeathDraw.Pose;
        }
    }

    private sealed partial class FlashStage : SteppingDeathStage
    {
        internal override SamusDeathSequencePhase Phase { get; } = new SamusDeathSequencePhase.Begun.Flashing();

        internal static FlashStage Instance { get; } = new();

        internal override SamusDeathDraw Step(DeathUpdate update)
        {
            // When the flash timer ends, shades return to First and the explosion starts. Its
            // first frame is stepped in this same update, so the explosion draws without a
            // one-update gap.
            if (update.Sequence.Flashing.Step())
            {
                ShowDeathShades(update.Samus, update.Colours, SamusDeathShade.First);

                var explosion = new ExplosionStage(SamusDeathAnimations.ExplosionStarting());
                // Clears the whiteout so it starts again from the first new explosion frame.
                update.Sequence.WhiteoutBrightening = null;
                update.Sequence.stage = explosion;

                return update.Sequence.StepSuitExplosion(update.Samus, update.Colours, update.Artwork, explosion.Explosion)
                    ? SamusDeathDraw.Explosion : SamusDeathDraw.Nothing;
            }

            // Shades are written only when the flash animation reaches a new frame. Updates in
            // between keep the last shade.
            if (update.Sequence.Flash.StepToNewFrame() is { } shade)
            {
                ShowDeathShades(update.Samus, update.Colours, shade);
            }

            return SamusDeathDraw.Pose;
        }
    }

    private sealed partial class ExplosionStage(AnimationPlayer<SamusDeathExplosionSegment, SamusDeathExplosionFrame, NoAnimationCue> explosion) : SteppingDeathStage
    {
        internal AnimationPlayer<SamusDeathExplosionSegment, SamusDeathExplosionFrame, NoAnimationCue> Explosion { get; } = explosion;

        internal override SamusDeathSequencePhase Phase { get; } = new SamusDeathSequencePhase.Begun.SuitExplosion();

        internal override SamusDeathDraw Step(DeathUpdate update)
        {
            // Whiteout is stepped before the explosion. On the update that first starts
            // WhiteoutBrightening, the whiteout therefore advances only from the next update.
            update.Sequence.ApplyWhiteout(update.Colours, update.Artwork);

            return update.Sequence.StepSuitExplosion(update.Samus, update.Colours, update.Artwork, Explosion)
                ? SamusDeathDraw.Explosion : SamusDeathDraw.Nothing;
        }
    }

    private sealed partial class CompleteStage : DeathStage
    {
        internal override SamusDeathSequencePhase Phase { get; } = new SamusDeathSequencePhase.Begun.Complete();

        internal static CompleteStage Instance { get; } = new();
    }

    /// <summary>
    /// Built on first use by Draw and then reused. It maps each of the three draw choices to its
    /// action.
    /// </summary>
    private IdentityTable<SamusDeathDraw, Action<SamusState, SpriteFrameBuffer, Position16<RoomPixels>, TurningFloorTransform?>>? drawForSamusDeathDraw;
    private IdentityTable<SamusDeathDraw, Action<SamusState, SpriteFrameBuffer, Position16<RoomPixels>, TurningFloorTransform?>> DrawForSamusDeathDraw => drawForSamusDeathDraw ??= new IdentityTable<SamusDeathDraw, Action<SamusState, SpriteFrameBuffer, Position16<RoomPixels>, TurningFloorTransform?>>(new Dictionary<SamusDeathDraw, Action<SamusState, SpriteFrameBuffer, Position16<RoomPixels>, TurningFloorTransform?>>()
    {
        [SamusDeathDraw.Pose] = (SamusState samus, SpriteFrameBuffer sprites, Position16<RoomPixels> cameraPosition, TurningFloorTransform? turningFloor) =>
        {
            samus.Presentation.DrawWithoutFlicker(samus, sprites, cameraPosition, turningFloor);
        },
        [SamusDeathDraw.Explosion] = (SamusState samus, SpriteFrameBuffer sprites, Position16<RoomPixels> cameraPosition, TurningFloorTransform? turningFloor) =>
        {
            // The explosion action ignores the camera and turning floor and uses the saved
            // ScreenPosition instead.
            var sheets = samus.Artwork.Sheets;
            DrawExplosion(sprites, sheets);
        },

        [SamusDeathDraw.Nothing] = (SamusState samus, SpriteFrameBuffer sprites, Position16<RoomPixels> cameraPosition, TurningFloorTransform? turningFloor) =>
        {
        },
    });

    public void Draw(SamusDeathDraw draws, SamusState samus, SpriteFrameBuffer sprites, Position16<RoomPixels> cameraPosition, TurningFloorTransform? turningFloor)
    {
        Ensure.NotNull(samus);
        DrawForSamusDeathDraw[draws](samus, sprites, cameraPosition, turningFloor);
    }

    internal void DrawExplosion(SpriteFrameBuffer sprites, InstalledSpriteSheets sheets)
    {
        Ensure.NotNull(sprites);
        Ensure.NotNull(sheets);

        // Outside the explosion, or after it has stopped, there is no frame and nothing is added.
        if (ExplosionFrame is not { } explosionFrame)
        {
            return;
        }

        var sheet = sheets.Get(SpriteSheetId.SamusDeath);
        sprites.Add(new SamusColouredDraw(
            new(SpriteSourceKind.SamusDeathExplosion),
            sheet.Frame(SamusDeathSheetDefinitions.ExplosionFrame(Facing, explosionFrame)),
            ScreenPosition));
    }

    /// <summary>
    /// Returns whether the explosion should be drawn. A new frame starts the whiteout if needed,
    /// updates the shades and returns true. A running animation with no new frame returns true and
    /// keeps the previous shades. A stopped animation sets the final whiteout, moves to complete
    /// and returns false.
    /// </summary>
    private bool StepSuitExplosion(SamusState samus, SamusColours samusColours, SamusDeathSteps artwork, AnimationPlayer<SamusDeathExplosionSegment, SamusDeathExplosionFrame, NoAnimationCue> explosion)
    {
        if (explosion.StepToNewFrame() is { } newFrame)
        {
            WhiteoutBrightening ??= SamusDeathAnimations.WhiteoutStarting();
            ShowDeathShades(samus, samusColours, artwork.ExplosionShade(newFrame));
            return true;
        }

        // Last step:
        if (explosion.HasStopped)
        {
            ShowWhiteout(samusColours, artwork, SamusWhiteoutShade.Final);
            stage = CompleteStage.Instance;

            return false;
        }

        return true;
    }

    private void ApplyWhiteout(SamusColours samusColours, SamusDeathSteps artwork)
    {
        // Does nothing until StepSuitExplosion has started the whiteout animation.
        if (WhiteoutBrightening is not { } segments) { return; }

        if (segments.StepToNewFrame() is { } shade)
        {
            ShowWhiteout(samusColours, artwork, shade);
        }
    }

    private void ShowWhiteout(SamusColours samusColours, SamusDeathSteps artwork, SamusWhiteoutShade shade)
    {
        // Begin is the only place that clears Whiteout, so the final colour stays set after
        // completion and ShadeGameplay keeps fading gameplay.
        Whiteout = artwork.WhiteoutColour(shade);
        samusColours.ShowBeams(SamusShades.DeathWhiteout(shade));
    }

    public void ShadeGameplay(GameplayShadingBuilder frame)
    {
        Ensure.NotNull(frame);

        // Gameplay is faded only while a whiteout colour is set. The fade spares Samus, so she
        // stays visible over it.
        if (Whiteout is { } flashColor) { frame.Fade(new GameplayDisplayFade(new ColourFlash(flashColor), GameplayFadeSpares.Samus, default)); }
    }

    private static void ShowDeathShades(SamusState samus, SamusColours samusColours, SamusDeathShade deathShade)
    {
        // The suit shade depends on which suit is shown for Samus's equipped items. The suitless
        // shade depends only on the death shade.
        var suitShown = SamusSuits.ShownSuit(samus.EquippedItems);

        samusColours.ShowSuit(SamusShades.DeathSuit(suitShown, deathShade));
        samusColours.ShowSuitless(SamusShades.DeathSuitless(deathShade));
    }
}
