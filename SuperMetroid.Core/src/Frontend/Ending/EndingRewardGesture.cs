using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Frontend.Ending.Artwork;
using SuperMetroid.Core.Frontend.Intro;
using SuperMetroid.Core.Frontend.Intro.Artwork;
using static SuperMetroid.Core.Frontend.Ending.Artwork.EndingSpriteColouring;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Frontend.Ending;

/// <summary>
/// The actors that follow the reward jump. They are spawned from the reward's gesture cast
/// and play the gesture tape. The first step on which any of them raises a cue hands off.
/// </summary>
internal sealed partial class EndingRewardGesture : IStateGraphNode
{
    private readonly List<CinematicActor<EndingRewardAnimation, CinematicSpritePose, EndingRewardGestureCue>> actors = [];
    private bool handedOff;

    public EndingRewardGesture(EndingReward reward)
    {
        // Actors keep the cast's order, which is also the order they are drawn in.
        foreach (var definition in EndingRewardCast.Gesture(reward)) Spawn(definition);
    }

    /// <summary>
    /// True when any actor raised a cue during this step. Once it has returned true, the
    /// handoff must be consumed before the gesture is stepped again.
    /// </summary>
    public bool Step()
    {
        if (handedOff) throw new InvalidOperationException(
            "Reward gesture handoff must be consumed before advancing again.");
        var jumps = false;
        // Every actor steps even after another has raised a cue, and any cue counts whatever its
        // value. Actors are removed only after all have stepped, so one that finishes on the
        // handoff step still counts.
        foreach (var actor in actors) actor.Step(_ => { jumps = true; });
        // Finished actors leave the stage.
        actors.RemoveAll(actor => !actor.IsActive);
        // A step that raised a cue hands off; stepping again before the handoff is consumed throws.
        handedOff = jumps;
        return jumps;
    }

    public void Draw(ScreenSprites destination, IIntroCinematicSpritePresentation installedArt)
    {
        Ensure.NotNull(destination, nameof(destination));
        // Drawing does not check handedOff, so the actors from the handoff step are still drawn.
        foreach (var actor in actors) CinematicPoseActors.Draw(actor, destination, installedArt);
    }

    // One spawn record decides both the starting position and the colouring.
    private void Spawn(EndingRewardActor definition)
    {
        var d = EndingRewardActors.Get(definition);
        actors.Add(new CinematicActor<EndingRewardAnimation, CinematicSpritePose, EndingRewardGestureCue>(
            d.Start.Position,
            EndingShades.Drawn(d.Start.Colouring),
            EndingRewardAnimations.Gesture,
            d.Animation));
    }
}
