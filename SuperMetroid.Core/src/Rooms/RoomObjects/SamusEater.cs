using SuperMetroid.Core.Animation;

namespace SuperMetroid.Core.Rooms.RoomObjects;

// The authored chew cycle: the frames of each segment, and the animations that play them.
internal sealed partial class SamusEaterAnimations : IStateGraphNode
{
    internal SamusEaterAnimations(SamusEaterObjectDefinition plant)
    {
        Ensure.NotNull(plant, nameof(plant));

        var segments = new Dictionary<SamusEaterSegment, AnimationBeat<SamusEaterChewFrame, NoAnimationCue>[]>
        {
            [SamusEaterSegment.Chew] = plant.Chew.Select(Show).ToArray(),
            [SamusEaterSegment.Released]
                = [Show(new SamusEaterChewFrame(plant.Released, 96, SamusEaterBite.None))],
            [SamusEaterSegment.Idle] = [Show(new SamusEaterChewFrame(plant.Idle, 1, SamusEaterBite.None))],
        };
        Segments = new AnimationSegments<SamusEaterSegment, SamusEaterChewFrame, NoAnimationCue>(segments);

        // One animation plays the whole chew segment plant.Chews times, then stops rather than
        // looping.
        Chewing = new Animation<SamusEaterSegment>(
            [Segments.Repeated(SamusEaterSegment.Chew, plant.Chews)], AnimationEnd.Stops);
        Released = new Animation<SamusEaterSegment>([Segments.Whole(SamusEaterSegment.Released)], AnimationEnd.Stops);
        Idle = new Animation<SamusEaterSegment>([Segments.Whole(SamusEaterSegment.Idle)], AnimationEnd.Stops);
    }

    internal AnimationSegments<SamusEaterSegment, SamusEaterChewFrame, NoAnimationCue> Segments { get; }

    internal Animation<SamusEaterSegment> Chewing { get; }

    internal Animation<SamusEaterSegment> Released { get; }

    internal Animation<SamusEaterSegment> Idle { get; }

    /// <summary>
    /// Each beat lasts the frame's own Updates count, so all timing comes from the authored frames.
    /// </summary>
    private static AnimationBeat<SamusEaterChewFrame, NoAnimationCue> Show(SamusEaterChewFrame frame)
        => new AnimationBeat<SamusEaterChewFrame, NoAnimationCue>.Frame(frame, frame.Updates);
}

// One authored frame of the plant: the pixels it shows, how many updates to hold it,
// and the bite that comes before it.
internal readonly partial record struct SamusEaterChewFrame(
    SamusEaterDraw Image,
    int Updates,
    SamusEaterBite BiteBefore) : IStateGraphNode;
