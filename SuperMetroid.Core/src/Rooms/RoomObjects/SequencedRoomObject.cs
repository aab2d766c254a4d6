/*
 * Drives a room object through animation sequences, one step per Update call, and hands each newly
 * shown frame to the subclass. Progress moves between Deciding, Playing and the two resting
 * states. A subclass starts sequences with Play or PlayFromNextUpdate and learns in SequenceEnded
 * when a sequence stops, or when the first Update finds no sequence. Events raised while stepping
 * reach the subclass through the optional Raiser callback.
 */
using SuperMetroid.Core.Animation;

namespace SuperMetroid.Core.Rooms.RoomObjects;

internal abstract partial class SequencedRoomObject<TSegment, TFrame, TEvent>
    : RoomObjectBehaviour
    where TSegment : struct
    where TFrame : struct
{
    private readonly AnimationSegments<TSegment, TFrame, TEvent> _segments;
    /// <summary>
    /// Starting in Deciding means the first Update calls SequenceEnded with no frame shown, so the
    /// subclass can choose its opening animation.
    /// </summary>
    internal SequencedRoomObjectProgress<TSegment, TFrame, TEvent> Progress { get; private set; }
        = SequencedRoomObjectProgress<TSegment, TFrame, TEvent>.Deciding.OnNextUpdate;

    private protected SequencedRoomObject(AnimationSegments<TSegment, TFrame, TEvent> segments)
    {
        _segments = Ensure.NotNull(segments);
    }

    private protected bool Resting => Progress is
        SequencedRoomObjectProgress<TSegment, TFrame, TEvent>.Resting or
        SequencedRoomObjectProgress<TSegment, TFrame, TEvent>.RestingUnshown;

    internal override void Update(RoomObjectPlace place, RoomObjectStepContext context)
    {
        Ensure.NotNull(place);

        switch (Progress)
        {
            case SequencedRoomObjectProgress<TSegment, TFrame, TEvent>.Resting or
                SequencedRoomObjectProgress<TSegment, TFrame, TEvent>.RestingUnshown:
                break;
            case SequencedRoomObjectProgress<TSegment, TFrame, TEvent>.Deciding:
                Decide(null, place, context);
                break;
            case SequencedRoomObjectProgress<TSegment, TFrame, TEvent>.Playing playing:
                // A stopped player is only settled after a step yields no new frame, so the final
                // frame is shown on its own update before the object rests.
                if (!ShowNextFrame(playing.Player, place, context)
                    && playing.Player.HasStopped)
                {
                    Decide(playing.Player.Shown, place, context);
                }
                break;
            default:
                throw new InvalidOperationException(
                    $"Undefined room object progress {Progress}.");
        }
    }

    private void Decide(TFrame? lastShown, RoomObjectPlace place, RoomObjectStepContext context)
    {
        // The resting state is set before SequenceEnded runs, so a Play or EndOnNextUpdate made
        // inside that callback replaces it rather than being overwritten.
        Progress = lastShown is TFrame frame
            ? new SequencedRoomObjectProgress<TSegment, TFrame, TEvent>.Resting(frame)
            : SequencedRoomObjectProgress<TSegment, TFrame, TEvent>.RestingUnshown.Instance;
        SequenceEnded(place, context);
    }

    private protected abstract void SequenceEnded(RoomObjectPlace place, RoomObjectStepContext context);

    private protected virtual Action<TEvent, RoomObjectPlace, RoomObjectStepContext>? Raiser => null;

    private protected void Play(Animation<TSegment> animation, RoomObjectPlace place, RoomObjectStepContext context)
    {
        var player = Start(animation);

        // The first frame is shown within the same update, so an animation whose opening step
        // gives no frame is rejected.
        if (!ShowNextFrame(player, place, context))
            throw new InvalidOperationException(
                "A room object's animation shows a frame as it starts.");
    }

    private protected void PlayFromNextUpdate(Animation<TSegment> animation)
    {
        // No step happens here, so the first frame appears on the next Update through the Playing
        // branch.
        Start(animation);
    }

    private protected void EndOnNextUpdate()
    {
        Progress = SequencedRoomObjectProgress<TSegment, TFrame, TEvent>.Deciding.OnNextUpdate;
    }

    private AnimationPlayer<TSegment, TFrame, TEvent> Start(Animation<TSegment> animation)
    {
        var Progress = new SequencedRoomObjectProgress<TSegment, TFrame, TEvent>.Playing(
            AnimationPlayer<TSegment, TFrame, TEvent>.Starting(_segments, animation));

        this.Progress = Progress;

        return Progress.Player;
    }

    private bool ShowNextFrame(
        AnimationPlayer<TSegment, TFrame, TEvent> player, RoomObjectPlace place, RoomObjectStepContext context)
    {
        // Without a Raiser, the player steps with no event handler; otherwise each event is
        // forwarded with the current place and context.
        var frame = Raiser is not { } raise
            ? player.StepToNewFrame()
            : player.StepToNewFrame(raised => raise(raised, place, context));

        if (frame is not TFrame shown) return false;

        Show(shown, place, context);

        return true;
    }

    private protected abstract void Show(TFrame frame, RoomObjectPlace place, RoomObjectStepContext context);
}
