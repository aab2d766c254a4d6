/*
 * Plays a terrain change once as a frame animation for a room object. Each new frame may move the
 * object's origin, queue a sound, then draw. After the last frame the object runs End and deletes
 * itself.
 */
namespace SuperMetroid.Core.Rooms.RoomObjects;

using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Spatial;

[StateGraph]
internal partial class TerrainChangeObject : RoomObjectBehaviour
{
    private readonly TerrainChange change;

    public TerrainChangeObject(TerrainChange change)
    {
        this.change = change;
        this.Frames = Playing(change);
    }

    [StateGraph]
    internal AnimationPlayer<RoomObjectFrameRun, TerrainChangeFrame,
        NoAnimationCue> Frames { get; private set; }

    internal sealed override void Update(RoomObjectPlace place,
        RoomObjectStepContext context)
    {
        Ensure.NotNull(place);

        // Read before stepping, so Begin fires only with the first frame reached while nothing was
        // shown yet.
        bool begin = this.Frames.Shown == null;
        TerrainChangeFrame? frame = this.Frames.StepToNewFrame();
        if (frame is TerrainChangeFrame f)
        {
            if (begin) this.Begin(context);

            // The move comes before drawing, so the frame is drawn at the new origin.
            if (f.MoveBefore != Offset16<RoomBlocks>.Zero)
                context.MoveOrigin(place, f.MoveBefore);
            if (f.SoundBefore is SoundEffectId sound)
                context.QueueSound(sound, f.SoundPriority);
            context.Draw(place, f.Draw);
        }
        else if (this.Frames is { HasStopped: true })
        {
            // Reached only when no new frame came and the player has stopped; End runs before the
            // object is deleted.
            this.End(context);
            context.RoomObjects.DeleteObject(place);
        }
    }

    private protected void Restart(TerrainChange change) =>
        this.Frames = Playing(change);

    private protected virtual void Begin(RoomObjectStepContext context) { }

    private protected virtual void End(RoomObjectStepContext context) { }

    private static AnimationPlayer<RoomObjectFrameRun,
        TerrainChangeFrame, NoAnimationCue> Playing(TerrainChange change)
    {
        // Each frame's Updates sets how long it stays; the run plays once, starting after
        // FirstFrameDelay.
        var completions = RoomObjectFrameRuns.Of(
            Ensure.NotNull(change).Frames, frame => frame.Updates);
        return AnimationPlayer<RoomObjectFrameRun, TerrainChangeFrame,
            NoAnimationCue>.StartingAfter(completions,
            RoomObjectFrameRuns.Once(completions), change.FirstFrameDelay);
    }
}
