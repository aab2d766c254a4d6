/*
 * Runs the Ceres escape after the Ridley fight in three stages: a getaway with a turning, zooming
 * floor view, a self-destruct warning sequence, and an alarm-only stage. BeginGetaway seeds the
 * Floor state, and RunGetawayRoomMain then consumes one curve step per call until the curve is
 * used up, at which point it calls BeginSelfDestruct. RunRidleysStep dispatches on Stage; during
 * self-destruct it runs the current Warning phase, and the Run* methods below each advance one
 * phase. Floor and Warning hold the shared state that ShownFloor and the shading properties read
 * when ShadeGameplay shades the room and the picture written over it.
 */
using SuperMetroid.Core.Areas.Ceres;
using SuperMetroid.Core.Areas.Ceres.Artwork;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Enemies.Artwork;
using SuperMetroid.Core.Bosses.Artwork;
using System.Collections.Immutable;
using SuperMetroid.Core.Bosses.Ridley.Artwork;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Escape;
using SuperMetroid.Core.Escape.Artwork;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Rooms.Backgrounds;
using SuperMetroid.Core.Samus;
using SuperMetroid.Core.Spatial;
using System.Runtime.InteropServices;

namespace SuperMetroid.Core.Bosses.Ridley;

internal sealed partial class CeresEscape : IGameplayShadingSource
{
    /// <summary>
    /// Fade image picked from the latest floor zoom; while it is null, RoomShading falls back to
    /// standard shading.
    /// </summary>
    private RidleyFadeImage? floorZoom;
    /// <summary>
    /// Cache for the stage dispatch table, built on first use.
    /// </summary>
    private IdentityTable<CeresEscapeStage, Action<int, RoomWarning>>? runRidleysStepTable;
    private readonly EnemyPassEvents _passEvents;
    private readonly EnemyRoomBinding _room;
    private readonly EnemyAudioQueue _audio;
    private readonly EnemyPresentation _presentation;
    private readonly ICeresEscapeStatus _status;
    private readonly EnemyRoomStatus _roomStatus;
    private readonly BossArtworkBinding _bossArtwork;
    private readonly UnauthoredBoostCadence _unauthoredBoostCadence;

    internal CeresTurningFloor Floor { get; } = new();
    internal CeresSelfDestructWarning Warning { get; } = new();

    internal CeresEscape(CeresEscapeDependencies dependencies)
    {
        _bossArtwork = dependencies.BossArtwork;
        _passEvents = dependencies.PassEvents;
        _room = dependencies.Room;
        _audio = dependencies.Audio;
        _presentation = dependencies.Presentation;
        _status = dependencies.Status;
        _roomStatus = dependencies.RoomStatus;
        // Only this dependency is null-checked; the others are stored as given.
        _unauthoredBoostCadence = Ensure.NotNull(dependencies.UnauthoredBoostCadence);
    }

    /// <summary>
    /// Selects the RunRidleysStep handler, and gates both RunGetawayRoomMain and ShownFloor.
    /// </summary>
    internal CeresEscapeStage Stage { get; set; }

    /// <summary>
    /// Builds the left wall and then the right wall, each from the chamber-wall sheet at its fixed
    /// point in normal colours; AsImmutableArray wraps the collection-expression array without
    /// copying it.
    /// </summary>
    internal ImmutableArray<PerspectiveFloorScenery> ChamberWalls() =>
        ImmutableCollectionsMarshal.AsImmutableArray(
        [
            ChamberWall(
                EnemyFrameId.CeresGetawayChamberLeftWall,
                CeresGetawayChamberWallDefinitions.LeftWall),
            ChamberWall(
                EnemyFrameId.CeresGetawayChamberRightWall,
                CeresGetawayChamberWallDefinitions.RightWall)
        ]);

    private PerspectiveFloorScenery ChamberWall(EnemyFrameId frame, Position16<RoomPixels> point) =>
        new(
            _presentation.SheetPicture(
                EnemyDefinitionId.CeresGetawayChamberWall,
                frame),
            point,
            CeresDoorShades.InNormalColours);

    /// <summary>
    /// Marks Ridley as escaped, resets every floor value to its starting setting, and registers
    /// this object as the Ceres escape shading layer so that ShadeGameplay is called.
    /// </summary>
    internal void BeginGetaway()
    {
        _status.CeresStatus = CeresEscapeStatus.RidleyEscaped;
        Stage = CeresEscapeStage.Getaway;
        Floor.Flight = CeresGetawayFlight.Begun;
        Floor.Angle = CeresRidleyGetawayDefinitions.InitialAngle;
        Floor.Offset = CeresRidleyGetawayDefinitions.InitialFloorOffset;
        Floor.Zoom = CeresRidleyGetawayDefinitions.InitialZoom;
        Floor.Center = CeresRidleyGetawayDefinitions.InitialFloorCentre;
        Floor.Capsule = CeresTurningFloor.FirstCapsulePicture;
        Floor.Wings = CeresTurningFloor.FirstWingPicture;
        _presentation.BossShadings.Show(BossShadingLayer.CeresEscape, this);
    }

    public void RunGetawayRoomMain(
        SamusState samus,
        RoomFloor floor,
        int frameCounter)
    {
        if (Stage != CeresEscapeStage.Getaway || Floor.Flight is CeresGetawayFlight.Waiting)
        {
            return;
        }

        // Any flight state other than Waiting or Flying ends the getaway: the floor is recentred
        // and self-destruct begins, so later calls return at the Stage check.
        if (Floor.Flight is not CeresGetawayFlight.Flying flying)
        {
            Floor.Offset = Offset16<FloorPixels>.Zero;
            Floor.Center = Offset16<FloorPixels>.Zero;
            BeginSelfDestruct();
            return;
        }

        ListStep<CeresRidleyGetawayStep> step = flying.Step;
        // Flight advances before the step is used, so the next call reads the following step.
        Floor.Flight = flying.Following;
        // The getaway sound is queued once, when the first curve step is reached.
        if (step == ListStep<CeresRidleyGetawayStep>.FirstOf(CeresRidleyGetawayCurve.Steps))
        {
            _audio.QueueEnemySound(
                (SoundEffectId)EnemySound.CeresRidleyGetaway,
                SoundRequestPriority.Normal);
        }

        // Samus's ejection is requested when the curve reaches step position 104.
        if (step == ListStep<CeresRidleyGetawayStep>.At(CeresRidleyGetawayCurve.Steps, 104))
        {
            samus.CeresRidleyEjection.Request(samus);
        }

        FloorZoom zoom = step.Entry.Zoom;
        Offset16<FloorPixels> cameraDrift = step.Entry.Drift;
        Floor.Zoom = zoom;
        // Drift X is subtracted and drift Y is added; for example, offset (10, 5) with drift (2,
        // 3) becomes (8, 8).
        Floor.Offset = new(
            Floor.Offset.X - cameraDrift.X,
            Floor.Offset.Y + cameraDrift.Y);
        // Refreshes the fade image so that RoomShading follows the new zoom.
        ShowFloorZoom(zoom);
        Floor.Angle += CeresRidleyGetawayDefinitions.TurnPerFrame;
        // The capsule and wing pictures each advance on their own cadence, checked against the
        // same frame counter.
        if (RidleyCadenceDefinitions.GetawayCapsuleStep.IsDue(frameCounter))
        {
            Floor.Capsule = Floor.Capsule.NextInCycle;
            floor.Show(Floor.Capsule.Entry);
        }

        if (RidleyCadenceDefinitions.GetawayWingStep.IsDue(frameCounter))
        {
            Floor.Wings = Floor.Wings.NextInCycle;
            CeresGetawayWingBeat wingBeat = Floor.Wings.Entry;
            floor.Show(
                CeresFloorAnimationDefinitions.WingPictures[wingBeat]);
            // Each wing beat also passes that beat's boost delays to the cadence.
            _unauthoredBoostCadence.TakeDelaysLeftByWings(
                _bossArtwork.CeresRidleyGetawayBoostDelays.LeftBy(wingBeat));
        }
    }
    /// <summary>
    /// Returns null under the same conditions that make RunGetawayRoomMain return early; otherwise
    /// it returns a turned floor view that is transparent where the floor overflows.
    /// </summary>
    internal FloorView? ShownFloor
    {
        get
        {
            if (Stage != CeresEscapeStage.Getaway ||
                Floor.Flight is CeresGetawayFlight.Waiting)
            {
                return null;
            }

            return FloorView.Turned(
                Floor.Angle,
                Floor.Zoom,
                Floor.Center,
                Floor.Offset,
                FloorOverflowMode.Transparent);
        }
    }

    /// <summary>
    /// The whole number of floor pixels per screen pixel indexes the fade images; for example, a
    /// zoom of 3 floor pixels per screen pixel selects the image at 3.
    /// </summary>
    internal void ShowFloorZoom(FloorZoom zoom)
    {
        int screenPixel = zoom.WholeFloorPixelsPerScreenPixel;
        floorZoom = RidleyFadeDefinitions
            .GetawayFloorZoom
            .ImageAt(screenPixel);
    }

    internal void BeginSelfDestruct()
    {
        // RunRidleysStep then routes to TickSelfDestruct, starting from the Start phase.
        Stage = CeresEscapeStage.SelfDestruct;
        Warning.Phase = CeresSelfDestructPhase.Start;
    }

    /// <summary>
    /// Getaway does nothing here because RunGetawayRoomMain drives it; AlarmOnly only keeps the
    /// alarm cycling.
    /// </summary>
    private IdentityTable<CeresEscapeStage, Action<int, RoomWarning>> RunRidleysStepForCeresEscapeStage =>
        runRidleysStepTable ??= new(
            new Dictionary<CeresEscapeStage, Action<int, RoomWarning>>
            {
                [CeresEscapeStage.Getaway] = (_, _) =>
                {
                },
                [CeresEscapeStage.SelfDestruct] = TickSelfDestruct,
                [CeresEscapeStage.AlarmOnly] = (ridleyFrameCounter, _) =>
                    StepAlarm(ridleyFrameCounter)
            });
    internal void RunRidleysStep(int ridleyFrameCounter, RoomWarning warning)
    {
        RunRidleysStepForCeresEscapeStage[Stage](ridleyFrameCounter, warning);
    }

    /// <summary>
    /// Phases are run repeatedly while they return true, so a phase that finishes with true, as
    /// RunStart does, lets the next phase start in the same update.
    /// </summary>
    private void TickSelfDestruct(int ridleyFrameCounter, RoomWarning warning)
    {
        bool runAgain;
        do
        {
            runAgain = Warning.Phase.Run(this, ridleyFrameCounter, warning);
        }
        while (runAgain);
    }

    internal bool RunStart()
    {
        Warning.Phase = CeresSelfDestructPhase.WaitingForWarning;
        Warning.PhaseWait.LastFor(CeresSelfDestructWarningDefinitions.BeforeWarningUpdates);
        return true;
    }

    internal bool RunWaitingForWarning()
    {
        // While the wait is still counting, nothing else happens this update.
        if (Warning.PhaseWait.StepKeepsRunning())
        {
            return false;
        }

        _presentation.ShowLook(
            CeresEscapeWarningLookDefinitions.WarningLook);
        Warning.Phase = CeresSelfDestructPhase.WaitingForTitle;
        Warning.PhaseWait.LastFor(CeresSelfDestructWarningDefinitions.BeforeTitleUpdates);
        // Returning true starts the title wait in this same update.
        return true;
    }

    internal bool RunWaitingForTitle(RoomWarning warning)
    {
        if (Warning.PhaseWait.StepKeepsRunning())
        {
            return false;
        }

        ShowWarningPicture(
            CeresEscapeWarningPictures.Emergency,
            warning);
        RidleyAudioRequests.RequestRidleyMusic(
            _audio,
            MusicRequest.SelectTrack(MusicTrack.Escape));
        Warning.Phase = CeresSelfDestructPhase.HoldingTitle;
        Warning.PhaseWait.LastFor(CeresSelfDestructWarningDefinitions.TitleHoldUpdates);
        // Returning false leaves the title hold to begin counting on the next update.
        return false;
    }

    internal bool RunHoldingTitle(int ridleyFrameCounter)
    {
        // The alarm is stepped from the title hold onward, even during waits.
        StepAlarm(ridleyFrameCounter);
        if (Warning.PhaseWait.StepKeepsRunning())
        {
            return false;
        }

        EscapeTypewriterState typewriter =
            new(_bossArtwork.EscapeTypewriterPresentation.Get(
                EscapeTypewriterMessageId.Ceres));
        Warning.Typewriter = typewriter;
        // Japanese text gets a subtitle phase with its own wait; other languages go straight to
        // typing.
        if (_roomStatus.Language == TextLanguage.Japanese)
        {
            Warning.Phase =
                CeresSelfDestructPhase.JapaneseSubtitle(typewriter);
            Warning.PhaseWait.LastFor(CeresSelfDestructWarningDefinitions.JapaneseSubtitleWaitUpdates);
        }
        else
        {
            Warning.Phase =
                CeresSelfDestructPhase.TypingWarning(typewriter);
        }

        return false;
    }

    internal bool RunJapaneseSubtitle(
        int ridleyFrameCounter,
        EscapeTypewriterState typewriter,
        RoomWarning warning)
    {
        StepAlarm(ridleyFrameCounter);
        // The typewriter keeps typing while this wait counts down; when the wait runs out, the
        // subtitle pages are drawn and the phase moves to typing.
        bool typeAfter = Warning.PhaseWait.StepRunsOut();
        if (typeAfter)
        {
            Warning.Phase =
                CeresSelfDestructPhase.TypingWarning(typewriter);
            foreach (CeresEscapeWarningPicture page in
                     CeresEscapeWarningPictures.JapaneseSubtitle)
            {
                ShowWarningPicture(page, warning);
            }
        }

        if (StepTypewriter(typewriter, warning))
        {
            // If typing completes in the same update that the wait runs out, the sequence
            // finishes; otherwise the phase becomes TypingWarning.
            Warning.Phase = typeAfter
                ? CeresSelfDestructPhase.Finishing
                : CeresSelfDestructPhase.TypingWarning(typewriter);
        }

        return false;
    }

    internal bool RunTypingWarning(
        int ridleyFrameCounter,
        EscapeTypewriterState typewriter,
        RoomWarning warning)
    {
        StepAlarm(ridleyFrameCounter);
        if (StepTypewriter(typewriter, warning))
        {
            Warning.Phase = CeresSelfDestructPhase.Finishing;
        }

        return false;
    }

    /// <summary>
    /// Runs once, because it moves Stage to AlarmOnly: it records that self-destruct has started,
    /// marks the area boss defeated, and publishes the escape-started event.
    /// </summary>
    internal bool RunFinishing(int ridleyFrameCounter)
    {
        StepAlarm(ridleyFrameCounter);
        Stage = CeresEscapeStage.AlarmOnly;
        _status.CeresStatus = CeresEscapeStatus.SelfDestructStarted;
        _room.Services.Bosses.SetDefeated(DefeatedBosses.AreaBoss);
        _passEvents.Publish(new CeresEscapeStarted());
        return false;
    }

    internal static void ShowWarningPicture(
        CeresEscapeWarningPicture page,
        RoomWarning warning) =>
        warning.Write(new(page.Picture, page.Corner));
    /// <summary>
    /// Draws a typed glyph, queues the low-priority click only for a TypedWithClick step, and
    /// returns true only once the typewriter reports completion.
    /// </summary>
    private bool StepTypewriter(
        EscapeTypewriterState typewriter,
        RoomWarning warning)
    {
        EscapeTypewriterStep step = typewriter.Step();
        if (step is EscapeTypewriterStep.Typed typed)
        {
            warning.Write(new(typed.Glyph.Picture, typed.Glyph.Corner));
        }

        if (step is EscapeTypewriterStep.TypedWithClick)
        {
            _audio.QueueEnemySound(
                EscapeTypewriterDefinitions.CeresClick,
                SoundRequestPriority.Low);
        }

        return step is EscapeTypewriterStep.Complete;
    }

    internal void StepAlarm(int frameCounter)
    {
        // The alarm advances only on frames that are due under its cadence.
        if (!RidleyCadenceDefinitions.SelfDestructAlarmStep.IsDue(frameCounter))
        {
            return;
        }

        Warning.Alarm.Step();
    }
    /// <summary>
    /// Fades the room picture with the current zoom's fade image, if one has been chosen.
    /// </summary>
    internal PictureShading RoomShading =>
        floorZoom is { } shade
            ? PictureShading.Shaded(RidleyShades.Fade(shade))
            : PictureShading.Standard;

    /// <summary>
    /// Fades the written-over-room picture while the alarm has a shade showing.
    /// </summary>
    internal PictureShading WarningShading =>
        Warning.Alarm.Shown is { } shade
            ? PictureShading.Shaded(RidleyShades.Fade(shade))
            : PictureShading.Standard;

    /// <summary>
    /// Applies every room shade to the room picture and every warning shade to the picture written
    /// over the room; standard shading contributes whatever shades it holds.
    /// </summary>
    public void ShadeGameplay(GameplayShadingBuilder frame)
    {
        Ensure.NotNull(frame);
        foreach (PictureShade shade in RoomShading.Shades)
        {
            frame.Shade(
                GameplayPictures.Room,
                shade);
        }

        foreach (PictureShade shade in WarningShading.Shades)
        {
            frame.Shade(
                GameplayPictures.WrittenOverRoom,
                shade);
        }
    }
}
