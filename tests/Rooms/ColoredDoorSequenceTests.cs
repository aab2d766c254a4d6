/*
 * Plays every coloured door's waiting, flash and opening animations one frame at a time through
 * DoorCapSequenceDefinitions.Segments. Each must end rather than loop, and must show as many
 * frames as its beats times plays.
 */
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Rooms.Doors;

namespace SuperMetroid.Tests.Rooms;

public class ColoredDoorSequenceTests
{
    [Fact]
    public void EveryColouredDoorWaitsFlashesAndOpensToItsEnd()
    {
        foreach (ColoredDoorSequences sequences in ColoredDoorDefinitions.Sequences.Values)
        {
            foreach (Animation<DoorCapSegment> animation in new[] { sequences.Waiting, sequences.Flash, sequences.Opening })
            {
                // place passes by ref, so each call picks up where the last one stopped. The event
                // handler ignores events.
                AnimationPlace place = AnimationPlace.StartOfAnimation;
                int frames = 0;
                AnimationShown<DoorCapSegment, DoorCapShown> shown;
                while ((shown = DoorCapSequenceDefinitions.Segments.PlayToNextFrame(animation, ref place, _ => { }))
                    is AnimationShown<DoorCapSegment, DoorCapShown>.Frame)
                {
                    frames++;
                }

                Assert.IsType<AnimationShown<DoorCapSegment, DoorCapShown>.Ended>(shown);
                // For example, 2 beats played 3 times plus 1 beat played once must give 7 frames.
                Assert.Equal(animation.Phases.Sum(phase => phase.BeatCount * phase.Plays), frames);
            }
        }
    }
}
