using System.Collections.Immutable;

using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Enemies;

namespace SuperMetroid.Core.Bosses.Phantoon;

// One of the enemies a boss fight is made of - Phantoon's body, his eye, his mouth, each tentacle -
// each with its own animation and where it stands (doc/dev/designs/phantoon/boss-enemy-model.md). A
// part does not know the room that holds it, the way no enemy does; the room walks to it, and it is
// on [.Parts] to be asked.
public sealed partial class PhantoonPart
{
    // When the fight begins, alongside the part's placement - each part's animation starting at the
    // start of its setup segment.
    internal PhantoonPart(PhantoonEnemyState phantoon, RoomEnemyPlace place,
        PhantoonPartSegment setupAnimation)
    {
        Phantoon = Ensure.NotNull(phantoon);
        Place = Ensure.NotNull(place);
        // The setup animation goes through Starting, the same as every later StartAnimation, so
        // every animation begins at its start.
        Playback = Starting(setupAnimation);
    }

    internal PhantoonEnemyState Phantoon { get; }

    public RoomEnemyPlace Place { get; }

    /// <summary>
    /// The playback is replaced as a whole whenever the part changes animation, never edited in
    /// place.
    /// </summary>
    internal AnimationPlayback<PhantoonPartSegment> Playback { get; set; }

    // Each part's animation, played from the start of the animation the segment begins.
    internal static AnimationPlayback<PhantoonPartSegment> Starting(PhantoonPartSegment segment) =>
        new(PhantoonAnimations.StartingWith(segment), AnimationPlace.StartOfAnimation);

    // The part turns to an animation right now.
    internal void StartAnimation(PhantoonPartSegment segment)
    {
        // The clock counts this update as a step against the new animation.
        Place.AnimationClock.StepOnNextUpdate();
        // This is set only after the clock is told, so the step counted on the next update falls
        // against this new playback.
        Playback = Starting(segment);
    }
}
