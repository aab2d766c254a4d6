/*
 * Runs a save station's state machine and drawing. Trigger marks a touch, and the next Update
 * turns it into a single SaveConfirmationRequested event. After the answer, an external caller
 * starts the flash with StartSaveAnimation. Each later Update steps the flash until it stops, then
 * emits SaveCompleted and holds the station still until EndSave returns it to Idle. The idle pod
 * animation runs only while no save flash is active.
 */
using System.IO;
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Rooms.RoomObjects;

/// <summary>Save station. Turns red when touched, asks before saving, then flashes while progress saves.</summary>
internal sealed partial class SaveStationObject : RoomObjectBehaviour, IStateGraphNode
{
    /// <summary>
    /// The pod starts on the SaveIdle animation and the flash player is preloaded with SaveFlash;
    /// both share the same segment table.
    /// </summary>
    private readonly AnimationPlayer<StationAnimation, StationDraw, NoAnimationCue> _pod;
    private readonly AnimationPlayer<StationAnimation, StationDraw, NoAnimationCue> _flash;

    /// <summary>Creates a save station targeting the supplied progression data.</summary>
    public SaveStationObject(LoadStation savedAt)
    {
        SavedAt = Ensure.NotNull(savedAt);
        _pod = AnimationPlayer<StationAnimation, StationDraw, NoAnimationCue>.Starting(
            StationAnimationDefinitions.Segments,
            StationAnimationDefinitions.Animations[StationAnimation.SaveIdle]);
        _flash = AnimationPlayer<StationAnimation, StationDraw, NoAnimationCue>.Starting(
            StationAnimationDefinitions.Segments,
            StationAnimationDefinitions.Animations[StationAnimation.SaveFlash]);
    }

    /// <summary>Progression station marker to save, for example the Landing Site save point.</summary>
    internal LoadStation SavedAt { get; }

    /// <summary>Coarse save and confirmation state.</summary>
    public SaveStationPhase SavePhase { get; private set; }

    /// <summary>Starts confirmation after Samus touches the station.</summary>
    internal void Trigger() => SavePhase = SaveStationPhase.Touched;

    /// <summary>Resumes animation after the player answers the save confirmation.</summary>
    internal void EndSave() => SavePhase = SaveStationPhase.Idle;

    internal override void Update(RoomObjectPlace place, RoomObjectStepContext context)
    {
        Ensure.NotNull(place);
        // Touched is consumed here and replaced before the event is raised, so one touch emits
        // exactly one confirmation request.
        if (SavePhase == SaveStationPhase.Touched)
        {
            SavePhase = SaveStationPhase.AwaitingConfirmation;
            context.Outcome.StationActed(new SaveConfirmationRequested(SaveActivation(place)));
        }

        // While animating or waiting for the completion message to close, the save animation owns
        // the frame and the pod is not stepped.
        if (StepSaveAnimation(place, context))
            return;

        if (_pod.Shown.HasValue)
            return;
        // A draw is returned only when the frame changes, so unchanged frames redraw nothing.
        var idlePodFrame = _pod.StepToNewFrame();
        if (idlePodFrame is { } podDraw)
            context.Draw(place, StationObjectDraws.Family, podDraw);
    }

    /// <summary>Starts the save flashes after progress data has been written.</summary>
    internal void StartSaveAnimation(
        IRoomObjectDrawing drawing,
        RoomLevelData level,
        Position16<RoomBlocks> block)
    {
        // The first flash frame is drawn right away through the supplied drawing, and later frames
        // come from StepSaveAnimation on each Update.
        SavePhase = SaveStationPhase.Animating;
        var flashDraw = _flash.Show(StationAnimationDefinitions.Animations[StationAnimation.SaveFlash]);
        StationObjectDraws.Family.Draw(
            level,
            block,
            Ensure.NotNull(drawing),
            flashDraw);
    }

    private bool StepSaveAnimation(RoomObjectPlace place, RoomObjectStepContext context)
    {
        // Touched is never seen here because Update has already replaced it, so only the listed
        // phases are valid and any other value throws.
        switch (SavePhase)
        {
            case SaveStationPhase.Idle or SaveStationPhase.AwaitingConfirmation:
                return false;
            case SaveStationPhase.AwaitingCompletionMessageClose:
                return true;
            case SaveStationPhase.Animating: break;
            default: throw new InvalidDataException($"Save station has unknown phase {SavePhase}.");
        }

        var flashFrame = _flash.StepToNewFrame();
        if (flashFrame is { } animatedFlashDraw)
        {
            context.Draw(place, StationObjectDraws.Family, animatedFlashDraw);
            return true;
        }
        // The phase leaves Animating at once, so SaveCompleted is emitted only once per save.
        if (_flash.HasStopped)
        {
            SavePhase = SaveStationPhase.AwaitingCompletionMessageClose;
            context.Outcome.StationActed(new SaveCompleted(SaveActivation(place)));
        }
        return true;
    }

    /// <summary>
    /// Both the prompt and completion events carry this same station, marker and touched block.
    /// </summary>
    private SaveStationActivation SaveActivation(RoomObjectPlace place) =>
        new(this, SavedAt, place.Block);
}
