using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Rooms.Artwork;
using SuperMetroid.Core.Rooms.LevelData;

namespace SuperMetroid.Core.Rooms.RoomObjects;

/// <summary>
/// One thing placed to be found: an item pickup, an item in a shot block, or a
/// Chozo orb hiding one. Its kind says what it is, its terrain what it leaves
/// behind and when the world shows it, and its location the save bit that
/// empties it.
/// </summary>
internal sealed partial class CollectibleObject(
    InWorldCollectibleKind kind,
    CollectiblePresentation presentation,
    CollectibleTerrain terrain,
    CollectiblePhase phase,
    ItemLocation location,
    RoomTerrainBlock savedTerrain
) : RoomObjectBehaviour
{
    internal RoomTerrainBlock SavedTerrain { get; } = savedTerrain;
    /// <summary>
    /// Checked at construction, so every later use of Location and Terrain can skip a null check.
    /// </summary>
    internal ItemLocation Location { get; } = Ensure.NotNull(location, nameof(location));
    public InWorldCollectibleKind Kind { get; } = kind;
    public CollectiblePresentation Presentation { get; } = presentation;
    internal CollectibleTerrain Terrain { get; } = Ensure.NotNull(terrain, nameof(terrain));
    public CollectiblePhase Phase { get; private set; } = phase;

    /// <summary>
    /// The first animation depends only on the starting phase: ChozoOrb pulses, and every other
    /// phase starts on Exposed, whatever it goes on to show.
    /// </summary>
    private readonly AnimationPlayer<CollectibleSequence, CollectibleImage, CollectiblePhase> _shown =
        AnimationPlayer<CollectibleSequence, CollectibleImage, CollectiblePhase>.Starting(
            CollectibleSequenceAnimations.Segments,
            phase == CollectiblePhase.ChozoOrb
                ? CollectibleSequenceAnimations.OrbPulsing
                : CollectibleSequenceAnimations.Exposed
        );

    /// <summary>
    /// What the object does on one step of its phase: shot, leap, reveal, carry
    /// it on. A fact about its phase and nothing else — this is not a seam.
    /// </summary>
    private IdentityTable<CollectiblePhase, Action<RoomObjectPlace, RoomObjectStepContext>>
        UpdateForCollectiblePhase =>
        field ??= new(
            new Dictionary<CollectiblePhase, Action<RoomObjectPlace, RoomObjectStepContext>>
            {
                [CollectiblePhase.AwaitingMessage] = (_, _) => { },
                [CollectiblePhase.ResumeAfterMessage] = (place, context) =>
                    FinishPickup(context.RoomObjects.Drawing, context.Level, place),
                [CollectiblePhase.EmptyAwaitingDelete] = (place, context) =>
                {
                    // The spot is deleted only on the step after PickedUpEmpty has stopped, never
                    // while one of its frames is still being drawn.
                    if (ShowsOn(place, context))
                        place.Delete();
                },
                [CollectiblePhase.CollectedEmpty] = (place, context) =>
                {
                    // A spot that starts already collected is drawn empty and deleted in its first
                    // step, with no animation.
                    context.Draw(place, RoomObjectCollectibleDrawDefinitions.Empty);
                    place.Delete();
                },
                [CollectiblePhase.VisibleTouched] = (place, context) =>
                    context.RoomObjects.CollectibleObjects.Acquire(this, place, context.Outcome),
                [CollectiblePhase.ShotBlockVisibleTouched] = (place, context) =>
                    context.RoomObjects.CollectibleObjects.Acquire(this, place, context.Outcome),
                [CollectiblePhase.Visible] = (place, context) => ShowsOn(place, context),
                [CollectiblePhase.ShotBlockVisible] = (place, context) => ShowsOn(place, context),
                [CollectiblePhase.ChozoOrb] = (place, context) => ShowsOn(place, context),
                [CollectiblePhase.ChozoOrbShot] = (place, context) =>
                {
                    // Trigger throws in ChozoOrbBurst, so a further shot is refused until the
                    // burst has played out and the phase is Visible.
                    Phase = CollectiblePhase.ChozoOrbBurst;
                    Show(CollectibleSequenceAnimations.OrbBurst, place, context);
                },
                [CollectiblePhase.ChozoOrbBurst] = (place, context) =>
                {
                    // The Exposed animation starts only once the burst has stopped, so the two
                    // never overlap.
                    if (!ShowsOn(place, context))
                        return;
                    Phase = CollectiblePhase.Visible;
                    Show(CollectibleSequenceAnimations.Exposed, place, context);
                },
                [CollectiblePhase.ShotBlock] = (_, _) => { },
                [CollectiblePhase.CollectedShotBlock] = (_, _) => { },
                [CollectiblePhase.ShotBlockShot] = UpdateForCollectiblePhaseShotBlockShot,
                [CollectiblePhase.CollectedShotBlockShot] = UpdateForCollectiblePhaseShotBlockShot,
                [CollectiblePhase.CollectedShotBlockReveal] = (place, context) =>
                {
                    if (!ShowsOn(place, context))
                        return;
                    Phase = CollectiblePhase.CollectedShotBlockEmpty;
                    Show(CollectibleSequenceAnimations.CollectedShotBlockEmpty, place, context);
                },
                [CollectiblePhase.ShotBlockReveal] = (place, context) =>
                {
                    if (!ShowsOn(place, context))
                        return;
                    Phase = CollectiblePhase.ShotBlockVisible;
                    Show(CollectibleSequenceAnimations.Revealed, place, context);
                },
                [CollectiblePhase.ShotBlockReconceal] = (place, context) =>
                {
                    // A reconcealed block is redrawn intact and its saved terrain is put back only
                    // after the animation stops. As ShotBlock it draws nothing more until it is
                    // shot again.
                    if (!ShowsOn(place, context))
                        return;
                    context.Draw(
                        place,
                        RoomObjectCollectibleDrawDefinitions.ShotBlockIntact
                    );
                    context.DrawSavedTerrain(place, SavedTerrain);
                    Phase = CollectiblePhase.ShotBlock;
                },
                [CollectiblePhase.CollectedShotBlockEmpty] = (place, context) =>
                {
                    if (!ShowsOn(place, context))
                        return;
                    // A collected shot block cycles from empty to respawn to CollectedShotBlock,
                    // so it can be shot again without ever offering an item.
                    Phase = CollectiblePhase.CollectedShotBlockRespawn;
                    Show(CollectibleSequenceAnimations.ShotBlockRespawn, place, context);
                },
                [CollectiblePhase.CollectedShotBlockRespawn] = (place, context) =>
                {
                    if (!ShowsOn(place, context))
                        return;
                    context.DrawSavedTerrain(place, SavedTerrain);
                    Phase = CollectiblePhase.CollectedShotBlock;
                },
            }
        );

    /// <summary>
    /// Both shot phases share this handler. The collected variant leads to the collected reveal,
    /// and any other phase leads to the plain reveal.
    /// </summary>
    private void UpdateForCollectiblePhaseShotBlockShot(
        RoomObjectPlace place,
        RoomObjectStepContext context
    )
    {
        // The phase leaves the shot phase within this step, so the crumble sound is queued once
        // per shot taken.
        Phase = Phase switch
        {
            CollectiblePhase.CollectedShotBlockShot => CollectiblePhase.CollectedShotBlockReveal,
            _ => CollectiblePhase.ShotBlockReveal,
        };
        Show(CollectibleSequenceAnimations.ShotBlockReveal, place, context);
        context.QueueSound(EnemySound.BlockCrumble, SoundRequestPriority.Normal);
    }

    internal override void Update(RoomObjectPlace place, RoomObjectStepContext context)
    {
        Ensure.NotNull(place, nameof(place));
        // This table and Trigger name the same phases. A phase added to the enum needs an entry in
        // both, or the lookup here and the switch there will not cover it.
        UpdateForCollectiblePhase[Phase](place, context);
    }

    /// <summary>
    /// Touched or shot: moves the object to the phase that plays it out on its
    /// next step.
    /// </summary>
    internal void Trigger()
    {
        // Triggering an already touched or shot phase leaves it unchanged, so repeated hits before
        // the next step count once. Phases that are playing out or waiting throw instead.
        Phase = Phase switch
        {
            CollectiblePhase.Visible or CollectiblePhase.VisibleTouched =>
                CollectiblePhase.VisibleTouched,
            CollectiblePhase.ShotBlockVisible or CollectiblePhase.ShotBlockVisibleTouched =>
                CollectiblePhase.ShotBlockVisibleTouched,
            CollectiblePhase.ChozoOrb or CollectiblePhase.ChozoOrbShot =>
                CollectiblePhase.ChozoOrbShot,
            CollectiblePhase.ShotBlock or CollectiblePhase.ShotBlockShot =>
                CollectiblePhase.ShotBlockShot,
            CollectiblePhase.CollectedShotBlock or CollectiblePhase.CollectedShotBlockShot =>
                CollectiblePhase.CollectedShotBlockShot,
            CollectiblePhase.CollectedEmpty
            or CollectiblePhase.ChozoOrbBurst
            or CollectiblePhase.ShotBlockReveal
            or CollectiblePhase.CollectedShotBlockReveal
            or CollectiblePhase.ShotBlockReconceal
            or CollectiblePhase.CollectedShotBlockEmpty
            or CollectiblePhase.CollectedShotBlockRespawn
            or CollectiblePhase.AwaitingMessage
            or CollectiblePhase.ResumeAfterMessage
            or CollectiblePhase.EmptyAwaitingDelete => throw new InvalidOperationException(
                $"Collectible {Kind} in {Phase} takes no touch or shot."
            ),
            _ => throw new InvalidOperationException(
                $"Undefined {nameof(CollectiblePhase)} {Phase}."
            ),
        };
    }

    /// <summary>
    /// What the collector asks once the pickup would finish and the message it
    /// earns is the next thing on the screen: the object it waits with is the
    /// one that says when to go on, by <see cref="ResumeAfterMessage"/>.
    /// </summary>
    internal void AwaitMessage() => Phase = CollectiblePhase.AwaitingMessage;

    /// <summary>
    /// The message closed with the pickup earned: finish it exactly where it
    /// would have finished without one, and let the object's own steps carry it
    /// on — to empty, where an item is deleted, or to an emptied shot block.
    /// </summary>
    internal void ResumeAfterMessage(
        IRoomObjectDrawing drawing,
        RoomLevelData level,
        RoomObjectPlace place
    )
    {
        Phase = CollectiblePhase.ResumeAfterMessage;
        FinishPickup(drawing, level, place);
    }

    /// <summary>
    /// Show what is left behind: the emptied presentation, repainting the tile
    /// the spot is on as well.
    /// </summary>
    private void FinishPickup(
        IRoomObjectDrawing drawing,
        RoomLevelData level,
        RoomObjectPlace place
    )
    {
        Ensure.NotNull(drawing, nameof(drawing));
        Ensure.NotNull(place, nameof(place));
        // A shot block stays in place as an emptied block that later respawns. Every other
        // presentation empties and is deleted after PickedUpEmpty stops.
        if (Presentation == CollectiblePresentation.ShotBlock)
        {
            Phase = CollectiblePhase.CollectedShotBlockEmpty;
            Show(
                CollectibleSequenceAnimations.CollectedShotBlockEmpty,
                drawing,
                level,
                place
            );
            return;
        }
        Phase = CollectiblePhase.EmptyAwaitingDelete;
        Show(CollectibleSequenceAnimations.PickedUpEmpty, drawing, level, place);
    }

    /// <summary>
    /// Step the current animation on one frame, drawing it where it shows; true
    /// when it has just stopped without showing anything.
    /// </summary>
    private bool ShowsOn(RoomObjectPlace place, RoomObjectStepContext context)
    {
        // Frames may carry a phase, and the callback applies it. The animation data can therefore
        // move Phase during a step, not only the handlers.
        if (
            _shown.StepToNewFrame(reached => Phase = reached) is { } frame
        )
        {
            Draw(frame, context.RoomObjects.Drawing, context.Level, place);
            // A step that draws a frame always returns false, even the last one, so transitions
            // that wait on a stop happen one step later.
            return false;
        }
        // True only when no new frame came and the animation has stopped. A frame held without
        // change and still running gives false.
        return _shown.HasStopped;
    }

    private void Show(
        Animation<CollectibleSequence> animation,
        RoomObjectPlace place,
        RoomObjectStepContext context
    ) => Show(animation, context.RoomObjects.Drawing, context.Level, place);

    private void Show(
        Animation<CollectibleSequence> animation,
        IRoomObjectDrawing drawing,
        RoomLevelData level,
        RoomObjectPlace place
    ) => Draw(_shown.Show(animation), drawing, level, place);

    /// <summary>
    /// Put an image on the level: a drawn frame as it is, or a look by the
    /// terrain's frame for it, with the collectible's picture where the terrain
    /// shows its own.
    /// </summary>
    private void Draw(
        CollectibleImage image,
        IRoomObjectDrawing drawing,
        RoomLevelData level,
        RoomObjectPlace place
    )
    {
        switch (image.What)
        {
            // A drawn frame is drawn as given, with no use of the terrain.
            case CollectibleImage.DrawnImage { Draw: var draw }:
                draw.Draw(level, place.Block, drawing);
                break;
            case CollectibleImage.VisibleLook { Look: var look }:
                Terrain.VisibleFrame(Kind, look).Draw(level, place.Block, drawing);
                // Only terrains that show their own picture get the collectible's kind and look
                // recorded on the level block.
                if (Terrain.ShowsOwnPicture)
                    level.ShowCollectible(place.Block, new(Kind, look));
                break;
            default:
                throw new InvalidOperationException(
                    $"Undefined collectible image {image.What}."
                );
        }
    }
}
