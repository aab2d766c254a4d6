using System.Collections.Generic;
using SuperMetroid.Core.Runtime.Attract;

namespace SuperMetroid.Core.Frontend;
/// <summary>Which scene comes next in the attract playlist and where we are. Pure data — no engine handles — so the whole attract cycle rides the serializer, and its placement in the playlist is plain state.</summary>
internal sealed partial class AttractDemoSchedule(IReadOnlyList<AttractDemoSet> playlist) : IStateGraphNode
{
    /// <summary>The attract playlist, in order.</summary>
    private readonly IReadOnlyList<AttractDemoSet> playlist = Ensure.NotNull(playlist);
    /// <summary>Which demo span we're in.</summary>
    private int setPlace;

    /// <summary>The span we're in.</summary>
    internal AttractDemoSet Set => playlist[setPlace];

    /// <summary>How far into the span we are.</summary>
    internal int ScenesBegun { get; set; }
    /// <summary>Go back to the start of the cycle.</summary>
    internal void Reset()
    { setPlace = 0; ScenesBegun = 0; }

    /// <summary>A fresh entry onto attract from the title: start the span over.</summary>
    internal AttractDemoScene RequestFromTitle()
    {
        ScenesBegun = 0;
        // Every set needs at least one scene, or the index into Scenes throws here.
        return BeginNext();
    }

    /// <summary>The route onward once a demo scene has finished.</summary>
    internal AttractDemoRoute RouteAfterScene(AttractPlaybackEnd end)
    {
        // Cancelling moves neither the set nor the scene count, and the next entry from the title
        // resets only the count, so the same set replays from its first scene.
        if (end == AttractPlaybackEnd.Cancelled) return new AttractDemoRoute.TitleAtItsScreen();   //She canceled it, so we did not get to show the thing
        // ScenesBegun counts scenes already started, so with three scenes, after the first ends it
        // is 1 and scene 1 begins.
        if (ScenesBegun < Set.Scenes.Count) return new AttractDemoRoute.NextScene(BeginNext());    //That's just one part of the demo, do next part
        // Wraps around the playlist: with two sets, place 1 goes back to 0.
        setPlace = (setPlace + 1) % playlist.Count;                                                 //Time for a different kind of demo now
        ScenesBegun = 0;
        return new AttractDemoRoute.TitleFromBeginning();                                           //Hit that restart button and start from the title
    }

    /// <summary>The scene to play next and where it comes in the span.</summary>
    private AttractDemoScene BeginNext() => Set.Scenes[ScenesBegun++];
}

/// <summary>Where the attract cycle goes once the current demo scene has finished.</summary>
internal abstract partial record AttractDemoRoute : IStateGraphNode
{
    /// <summary>Only the routes nested here.</summary>
    private AttractDemoRoute() { }

    /// <summary>The cycle carries on with the next scene already built.</summary>
    internal sealed partial record NextScene(AttractDemoScene Scene) : AttractDemoRoute;
    /// <summary>Back to the start of the cycle — and from there, the title.</summary>
    internal sealed partial record TitleFromBeginning : AttractDemoRoute;
    /// <summary>She canceled the demo, so we are still at the title screen.</summary>
    internal sealed partial record TitleAtItsScreen : AttractDemoRoute;
}
