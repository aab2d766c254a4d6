using SuperMetroid.Core.Animation;

namespace SuperMetroid.Tests.Samus;

public class AnimationPlaybackTests
{
    private static readonly Animation<int> TwoThenThree = new([new(0, 0, 2, 1), new(1, 0, 3, 1)], AnimationEnd.Stops);

    [Fact]
    public void GoingOnInAnotherAnimationKeepsTheBeatCountedFromTheStart()
    {
        var fourThenOne = new Animation<int>([new(5, 0, 4, 1), new(6, 0, 1, 1)], AnimationEnd.Stops);
        var playback = new AnimationPlayback<int>(TwoThenThree, new AnimationPlace(1, 1));
        // Two beats of the first phase and one of the second: the fourth beat overall.
        Assert.Equal(new AnimationPlace(0, 3), playback.GoingOnIn(fourThenOne).Place);
        // A shorter animation goes on from its last beat.
        Assert.Equal(new AnimationPlace(0, 1), playback.GoingOnIn(new Animation<int>([new(7, 0, 2, 1)], AnimationEnd.Stops)).Place);

        // Past its last beat, a looping animation goes on from its loop phase, a stopping one from its last beat.
        var looping = new Animation<int>(TwoThenThree.Phases, new AnimationEnd.Loop(1));
        Assert.Equal(new AnimationPlace(1, 0), new AnimationPlayback<int>(looping, new AnimationPlace(1, 3)).GoingOnIn(TwoThenThree).Place);
        Assert.Equal(new AnimationPlace(1, 2), new AnimationPlayback<int>(TwoThenThree, new AnimationPlace(1, 3)).GoingOnIn(TwoThenThree).Place);
    }

    [Fact]
    public void EachPlayOfARepeatedPhaseRaisesItsEventBeforeTheFrameThatFollows()
    {
        // Segment 0 only raises an event; played five times, it leads on to segment 1's frame.
        var segments = new AnimationSegments<int, int, string>(new Dictionary<int, AnimationBeat<int, string>[]>
        {
            [0] = [new AnimationBeat<int, string>.Event("tick")],
            [1] = [new AnimationBeat<int, string>.Frame(7, 2)],
        }, [0, 1]);
        var animation = new Animation<int>([new(0, 0, 1, 5), new(1, 0, 1, 1)], AnimationEnd.Stops);
        var place = AnimationPlace.StartOfAnimation;
        var raised = new List<string>();

        var shown = segments.PlayToNextFrame(animation, ref place, raised.Add);

        Assert.Equal(7, Assert.IsType<AnimationShown<int, int>.Frame>(shown).Shown);
        Assert.Equal(5, raised.Count);
    }

    [Fact]
    public void AnimationsWithoutASingleBeatCountAreRefused()
    {
        var start = new AnimationPlayback<int>(TwoThenThree, AnimationPlace.StartOf(0));
        Assert.Throws<InvalidOperationException>(() => start.GoingOnIn(new Animation<int>([new(0, 0, 2, 2)], AnimationEnd.Stops)));
        Assert.Throws<InvalidOperationException>(() => start.GoingOnIn(new Animation<int>([new(0, 0, 0, 1)], AnimationEnd.Stops)));
        Assert.Throws<ArgumentException>(() => new Animation<int>([new(0, 0, 1, 0)], AnimationEnd.Stops));
        Assert.Throws<ArgumentException>(() => new Animation<int>([new(0, 0, 1, 1)], new AnimationEnd.Loop(1)));
    }
}
