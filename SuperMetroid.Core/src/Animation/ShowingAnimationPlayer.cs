using System;


namespace SuperMetroid.Core.Animation;


/// <summary>An <see cref="AnimationPlayer{TSegment,TFrame,TEvent}"/> that remembers the frame it has been showing.</summary>
/// <remarks>
/// Whenever the underlying player answers a frame, that frame becomes the one shown; where it answers none, the last frame shown is kept.
/// </remarks>
/// <typeparam name="TSegment">The segments' identifiers.</typeparam>
/// <typeparam name="TFrame">The data for a frame the player may be shown.</typeparam>
/// <typeparam name="TEvent">An event the animation may raise; <c>NoAnimationCue</c> when none does.</typeparam>
internal sealed partial class ShowingAnimationPlayer<TSegment, TFrame, TEvent> : IStateGraphNode
    where TSegment : struct
    where TFrame : struct
{
    /* PRIVATE FIELDS */
    private readonly AnimationPlayer<TSegment, TFrame, TEvent> player;


    /* CONSTRUCTORS */

    private ShowingAnimationPlayer(AnimationPlayer<TSegment, TFrame, TEvent> player, TFrame first)
    {
        // Every factory passes the frame its first Show answered, so Showing holds a real frame
        // from construction on, before any step.
        this.player = player;
        Showing = first;
    }


    /* INTERNAL PROPERTIES */

    /// <summary>The frame the player is showing.</summary>
    internal TFrame Showing { get; private set; }

    /// <summary>The underlying player's playback.</summary>
    internal AnimationPlayback<TSegment> Playback => player.Playback;

    /// <summary>The underlying player's updates left.</summary>
    internal int UpdatesLeft => player.UpdatesLeft;

    /// <summary>Whether the underlying player is resting.</summary>
    internal bool IsResting => player.IsResting;

    /// <summary>Whether the animation has stopped.</summary>
    internal bool HasStopped => player.HasStopped;


    /* INTERNAL STATIC HELPER METHODS */

    /// <summary>Starts showing from the animation's first phase, and <see cref="Showing">shows</see> the frame it begins on.</summary>
    /// <remarks>
    /// <paramref name="firstFrameUpdates"/> is passed on to the underlying player as the updates for the first frame.
    /// </remarks>
    internal static ShowingAnimationPlayer<TSegment, TFrame, TEvent> StartShowing(
        AnimationSegments<TSegment, TFrame, TEvent> segments,
        Animation<TSegment> animation,
        int firstFrameUpdates
    )
    {
        // The player must exist before its first frame can be shown, because Show runs on that
        // player and its answer seeds Showing.
        AnimationPlayer<TSegment, TFrame, TEvent> player = AnimationPlayer<TSegment, TFrame, TEvent>.Starting(segments, animation);

        // Show answers a frame rather than a nullable one, so the new instance starts with a frame
        // on screen even before its first step.
        return new ShowingAnimationPlayer<TSegment, TFrame, TEvent>(player, player.Show(animation, firstFrameUpdates));
    }

    /// <summary>As <see cref="StartShowing(AnimationSegments{TSegment,TFrame,TEvent},Animation{TSegment},int)"/>, without giving the first
    /// frame's updates.</summary>
    internal static ShowingAnimationPlayer<TSegment, TFrame, TEvent> StartShowing(
        AnimationSegments<TSegment, TFrame, TEvent> segments,
        Animation<TSegment> animation
    )
    {
        AnimationPlayer<TSegment, TFrame, TEvent> player = AnimationPlayer<TSegment, TFrame, TEvent>.Starting(segments, animation);

        // Leaves the first frame's updates for the underlying player to settle, unlike the
        // overload taking firstFrameUpdates.
        return new ShowingAnimationPlayer<TSegment, TFrame, TEvent>(player, player.Show(animation));
    }

    /// <summary>As <see cref="StartShowing(AnimationSegments{TSegment,TFrame,TEvent},Animation{TSegment},int)"/>, but the animation is shown
    /// from where <paramref name="place"/> points rather than from its first phase.</summary>
    internal static ShowingAnimationPlayer<TSegment, TFrame, TEvent> StartShowingAt(
        AnimationSegments<TSegment, TFrame, TEvent> segments,
        Animation<TSegment> animation,
        AnimationPlace place,
        int firstFrameUpdates
    )
    {
        AnimationPlayer<TSegment, TFrame, TEvent> player = AnimationPlayer<TSegment, TFrame, TEvent>.Starting(segments, animation);

        // Starts the underlying player on the animation's beginning, then ShowAt moves it to
        // place. The frame found there becomes the first one shown.
        return new ShowingAnimationPlayer<TSegment, TFrame, TEvent>(player, player.ShowAt(animation, place, firstFrameUpdates));
    }


    /* INTERNAL METHODS */

    /// <summary>Shows <paramref name="animation"/>'s first frame, for <paramref name="firstFrameUpdates"/>.</summary>
    internal void Show(Animation<TSegment> animation, int firstFrameUpdates) => Showing = player.Show(animation, firstFrameUpdates);

    /// <summary>As <see cref="Show(Animation{TSegment},int)"/>, without giving the first frame's updates.</summary>
    internal void Show(Animation<TSegment> animation) => Showing = player.Show(animation);

    /// <summary>Shows <paramref name="animation"/> from where <paramref name="place"/> points.</summary>
    internal void ShowFrom(Animation<TSegment> animation, AnimationPlace place) => Showing = player.ShowFrom(animation, place);

    /// <summary>Advances one update on.</summary>
    /// <remarks>Where the update lands on no new frame, the frame already shown goes on being shown.</remarks>
    internal void Step() => StepToNewFrame();

    /// <summary>Advances one update on; the frame the update lands on, or null where it lands on none.</summary>
    internal TFrame? StepToNewFrame() => Shown(player.StepToNewFrame());

    /// <summary>As <see cref="StepToNewFrame"/>, but raising each event the update raises.</summary>
    internal void Step(Action<TEvent> raise) => Shown(player.StepToNewFrame(raise));

    /// <summary>Advances one update on, playing on from where <paramref name="place"/> points.</summary>
    internal void StepPlayingOnFrom(AnimationPlace place) => Shown(player.StepPlayingOnFrom(place));

    /// <summary>Holds the frame now on screen for <paramref name="updates"/> more.</summary>
    internal void HoldShownFrameFor(int updates) => player.HoldShownFrameFor(updates);

    /// <summary>A copy of the underlying player that can be played on without disturbing this one.</summary>
    internal AnimationPlayer<TSegment, TFrame, TEvent> Copy() => player.Copy();

    /// <summary>Rebinds the underlying player to <paramref name="rebound"/>'s segments and <paramref name="animation"/>.</summary>
    internal void Rebind(AnimationSegments<TSegment, TFrame, TEvent> rebound, Animation<TSegment> animation) => Shown(player.Rebind(rebound, animation));


    /* PRIVATE METHODS */

    private TFrame? Shown(TFrame? shown)
    {
        // Only an update that lands on a frame replaces Showing. A null answer, meaning no new
        // frame, keeps the last frame shown, so Showing is never cleared.
        if (shown is TFrame frame)
            Showing = frame;

        // The answer is handed back unchanged, so StepToNewFrame can tell callers whether a new
        // frame landed. Step and the other steppers discard it.
        return shown;
    }
}
