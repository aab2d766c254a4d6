using System;

using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Enemies.Artwork;

namespace SuperMetroid.Core.Enemies;

/// <summary>
/// Drives an enemy's animation on its <see cref="RoomEnemyPlace"/>: starts playbacks, steps them when the
/// place's animation clock runs out, and shows the frames they reach.
/// </summary>
internal static partial class EnemyAnimationPlayback
{
    /// <summary>
    /// Rewinds the enemy's animation clock and hands back a playback of <paramref name="animation"/>
    /// about to show its first frame.
    /// </summary>
    internal static AnimationPlayback<TSegment> Start<TSegment>(
        RoomEnemyPlace place,
        Animation<TSegment> animation
    ) where TSegment : struct
    {
        // The clock is rewound together with the new playback, so both start from the beginning of
        // the animation.
        Ensure.NotNull(place, nameof(place)).AnimationClock.Restart();

        return new AnimationPlayback<TSegment>(
            Ensure.NotNull(animation, nameof(animation)),
            AnimationPlace.StartOfAnimation
        );
    }

    /// <summary>
    /// As <see cref="Start"/>, except the animation will not show its first frame until <paramref name="updates"/>
    /// room updates have passed.
    /// </summary>
    internal static AnimationPlayback<TSegment> StartAfter<TSegment>(
        RoomEnemyPlace place,
        Animation<TSegment> animation,
        int updates
    ) where TSegment : struct
    {
        // Same as Start, but the clock is restarted with a delay of updates room updates before
        // the first frame.
        Ensure.NotNull(place, nameof(place)).AnimationClock.RestartAfter(updates);

        return new AnimationPlayback<TSegment>(
            Ensure.NotNull(animation, nameof(animation)),
            AnimationPlace.StartOfAnimation
        );
    }

    /// <summary>
    /// Steps a running animation once the place's animation clock has run out, showing whichever frame has come
    /// up and answering any event the <paramref name="segments"/> raise.  A thin wrapper over
    /// <see cref="Play{TSegment, TFrame, TEvent}"/> that reads the playback out of the state, plays it, and writes
    /// it back.
    /// </summary>
    internal static void Advance<TState, TSegment, TFrame, TEvent>(
        RoomEnemyPlace place,
        TState state,
        AnimationSegments<TSegment, TFrame, TEvent> segments,
        Func<TFrame, EnemyFrameId> frame,
        Func<TState, AnimationPlayback<TSegment>> read,
        Action<TState, AnimationPlayback<TSegment>> write,
        Func<TState, TEvent, AnimationContinuation<TSegment>?> react
    )
        where TState : class
        where TSegment : struct
        where TFrame : struct
    {
        // segments and frame are not checked here, because Play checks them.
        Ensure.NotNull(place, nameof(place));
        Ensure.NotNull(read, nameof(read));
        Ensure.NotNull(write, nameof(write));
        Ensure.NotNull(react, nameof(react));

        // Steps only when Expire reports the clock has run out. Until then the playback is neither
        // read nor written, and react is never called.
        if (!place.AnimationClock.Expire())
        {
            return;
        }

        AnimationPlayback<TSegment> playing = read(state);
        // The lambda closes over state, so react sees the same object that write later receives.
        Play(place, segments, ref playing, frame, raised => react(state, raised));
        // Play replaces the playback through its ref argument, so skipping this write would drop
        // the step. The next Advance would then replay from the old place.
        write(state, playing);
    }

    /// <summary>
    /// As <see cref="Advance{TState, TSegment, TFrame, TEvent}"/>, for when the frames are already
    /// <see cref="EnemyFrameId"/>s and so need no translating to be shown.
    /// </summary>
    internal static void Advance<TState, TSegment, TEvent>(
        RoomEnemyPlace place,
        TState state,
        AnimationSegments<TSegment, EnemyFrameId, TEvent> segments,
        Func<TState, AnimationPlayback<TSegment>> read,
        Action<TState, AnimationPlayback<TSegment>> write,
        Func<TState, TEvent, AnimationContinuation<TSegment>?> react
    )
        where TState : class
        where TSegment : struct =>
        Advance(place, state, segments, Shown, read, write, react);

    /// <summary>
    /// Plays a running animation whose frames are <see cref="EnemyFrameId"/>s up to its next frame, asking
    /// <paramref name="react"/> about each event it raises.
    /// </summary>
    internal static void Play<TSegment, TEvent>(
        this RoomEnemyPlace place,
        AnimationSegments<TSegment, EnemyFrameId, TEvent> segments,
        ref AnimationPlayback<TSegment> playback,
        Func<TEvent, AnimationContinuation<TSegment>?> react
    )
        where TSegment : struct =>
        Play(place, segments, ref playback, Shown, react);

    /// <summary>
    /// Plays a running animation up to its next frame, handing each raised event to <paramref name="apply"/>
    /// without changing how the animation goes on.
    /// </summary>
    internal static void PlayApplyingCues<TSegment, TEvent>(
        RoomEnemyPlace place,
        AnimationSegments<TSegment, EnemyFrameId, TEvent> segments,
        ref AnimationPlayback<TSegment> playback,
        Action<TEvent> apply
    )
        where TSegment : struct =>
        Play(place, segments, ref playback, Shown, cue =>
        {
            apply(cue);

            // A null continuation leaves the animation going on as its segments say.
            return null;
        });

    /// <summary>
    /// As <see cref="Advance{TState, TSegment, TEvent}"/>, handing each raised event to <paramref name="apply"/>
    /// without changing how the animation goes on.
    /// </summary>
    internal static void AdvanceApplyingCues<TState, TSegment, TEvent>(
        RoomEnemyPlace place,
        TState state,
        AnimationSegments<TSegment, EnemyFrameId, TEvent> segments,
        Func<TState, AnimationPlayback<TSegment>> read,
        Action<TState, AnimationPlayback<TSegment>> write,
        Action<TState, TEvent> apply
    )
        where TState : class
        where TSegment : struct =>
        Advance(place, state, segments, read, write, (state, cue) =>
        {
            apply(state, cue);

            // A null continuation leaves the animation going on as its segments say.
            return null;
        });

    /// <summary>
    /// As <see cref="Play{TSegment, TEvent}(RoomEnemyPlace, AnimationSegments{TSegment, EnemyFrameId, TEvent},
    /// ref AnimationPlayback{TSegment}, Func{TEvent, AnimationContinuation{TSegment}?})"/>, for a
    /// <paramref name="react"/> that is also told the playback.
    /// </summary>
    internal static void Play<TSegment, TEvent>(
        this RoomEnemyPlace place,
        AnimationSegments<TSegment, EnemyFrameId, TEvent> segments,
        ref AnimationPlayback<TSegment> playback,
        Func<TEvent, AnimationPlayback<TSegment>, AnimationContinuation<TSegment>?> react
    )
        where TSegment : struct =>
        Play(place, segments, ref playback, Shown, react);

    /// <summary>
    /// As <see cref="Advance{TState, TSegment, TEvent}"/>, for an animation that raises no events.
    /// </summary>
    internal static void AdvanceSilently<TState, TSegment>(
        RoomEnemyPlace place,
        TState state,
        AnimationSegments<TSegment, EnemyFrameId, NoAnimationCue> segments,
        Func<TState, AnimationPlayback<TSegment>> read,
        Action<TState, AnimationPlayback<TSegment>> write
    )
        where TState : class
        where TSegment : struct =>
        Advance(place, state, segments, read, write, (_, _) => null);

    /// <summary>
    /// Plays a running animation that raises no events, and whose frames are <see cref="EnemyFrameId"/>s,
    /// up to its next frame.
    /// </summary>
    internal static void PlaySilently<TSegment>(
        this RoomEnemyPlace place,
        AnimationSegments<TSegment, EnemyFrameId, NoAnimationCue> segments,
        ref AnimationPlayback<TSegment> playback
    )
        where TSegment : struct =>
        Play(place, segments, ref playback, Shown, _ => null);

    /// <summary>
    /// As <see cref="PlaySilently{TSegment}(RoomEnemyPlace, AnimationSegments{TSegment, EnemyFrameId, NoAnimationCue},
    /// ref AnimationPlayback{TSegment})"/>, for an enemy whose frames are translated by <paramref name="frame"/>
    /// to be shown.
    /// </summary>
    internal static void PlaySilently<TSegment, TFrame>(
        RoomEnemyPlace place,
        AnimationSegments<TSegment, TFrame, NoAnimationCue> segments,
        ref AnimationPlayback<TSegment> playback,
        Func<TFrame, EnemyFrameId> frame
    )
        where TSegment : struct
        where TFrame : struct =>
        Play(place, segments, ref playback, frame, _ => null);

    /// <summary>
    /// The frame as it is, for animations whose frames are already <see cref="EnemyFrameId"/>s.
    /// </summary>
    private static EnemyFrameId Shown(EnemyFrameId frame) => frame;

    /// <summary>
    /// Plays a running animation up to its next frame, asking <paramref name="react"/> about each event it
    /// raises, and shows the frame once translated by <paramref name="frame"/>.
    /// </summary>
    internal static void Play<TSegment, TFrame, TEvent>(
        RoomEnemyPlace place,
        AnimationSegments<TSegment, TFrame, TEvent> segments,
        ref AnimationPlayback<TSegment> playback,
        Func<TFrame, EnemyFrameId> frame,
        Func<TEvent, AnimationContinuation<TSegment>?> react
    )
        where TSegment : struct
        where TFrame : struct
    {
        // The wrapping lambda is never null, so the inner Play cannot catch a null react. Checking
        // here makes a null react fail at once rather than when the first event is raised.
        Ensure.NotNull(react, nameof(react));

        // The playback handed to the reaction is discarded, since this react does not take it.
        Play(place, segments, ref playback, frame, (TEvent raised, AnimationPlayback<TSegment> _) => react(raised));
    }

    /// <summary>
    /// Plays a running animation up to its next frame, asking <paramref name="react"/> about each event it
    /// raises, writes the new playback back, and shows what was reached on the enemy.
    /// </summary>
    internal static void Play<TSegment, TFrame, TEvent>(
        RoomEnemyPlace enemy,
        AnimationSegments<TSegment, TFrame, TEvent> segments,
        ref AnimationPlayback<TSegment> playback,
        Func<TFrame, EnemyFrameId> frame,
        Func<TEvent, AnimationPlayback<TSegment>, AnimationContinuation<TSegment>?> react
    )
        where TSegment : struct
        where TFrame : struct
    {
        Ensure.NotNull(enemy, nameof(enemy));
        Ensure.NotNull(segments, nameof(segments));
        Ensure.NotNull(frame, nameof(frame));

        // PlayToNextFrame takes the animation and place by ref and may move both, for example when
        // a reaction hands back a continuation into another animation. They are copied into locals
        // here and the playback is rebuilt from both afterwards.
        Animation<TSegment> animation = playback.Animation;
        AnimationPlace at = playback.Place;
        AnimationShown<TSegment, TFrame> shown = segments.PlayToNextFrame(ref animation, ref at, react);
        // The playback is written back before the frame is shown, so it already holds the new
        // place when Show runs.
        playback = new AnimationPlayback<TSegment>(animation, at);

        Show(enemy, shown, frame);
    }

    /// <summary>
    /// Shows whatever the animation reached on the enemy, setting its frame to the one <paramref name="frame"/>
    /// translates the shown picture into.
    /// </summary>
    internal static void Show<TSegment, TFrame>(
        RoomEnemyPlace enemy,
        AnimationShown<TSegment, TFrame> shown,
        Func<TFrame, EnemyFrameId> frame
    )
        where TSegment : struct
        where TFrame : struct
    {
        // The inner Show checks only showFrame, not the context, so frame must be checked here.
        Ensure.NotNull(frame, nameof(frame));

        // frame is passed as the context rather than captured, so this lambda captures nothing.
        Show(
            enemy,
            shown,
            (RoomEnemyPlace shownOn, TFrame picture, Func<TFrame, EnemyFrameId> frameOf) =>
                shownOn.Frame = frameOf(picture),
            frame
        );
    }

    /// <summary>
    /// Shows whatever the animation reached on the enemy: a frame is shown with <paramref name="showFrame"/> and
    /// the enemy's animation clock set for how long it lasts, a held frame is shown for good, a pause sets the
    /// clock for its length, a hold stops the clock, and an end marks the enemy deleted and stops the clock.
    /// </summary>
    internal static void Show<TSegment, TFrame, TContext>(
        RoomEnemyPlace enemy,
        AnimationShown<TSegment, TFrame> shown,
        Action<RoomEnemyPlace, TFrame, TContext> showFrame,
        TContext context
    )
        where TSegment : struct
        where TFrame : struct
    {
        Ensure.NotNull(enemy, nameof(enemy));
        Ensure.NotNull(showFrame, nameof(showFrame));
        Ensure.NotNull(shown, nameof(shown));

        // The reactions are shared, so everything that differs per call travels in the
        // EnemyFrameShowing value rather than in captured variables.
        shown.React(ShownOn<TSegment, TFrame, TContext>.Reactions, new EnemyFrameShowing<TFrame, TContext>(enemy,
            showFrame, context));
    }

    /// <summary>
    /// Hands back <paramref name="playing"/> if it is already playing <paramref name="animation"/>, and otherwise
    /// starts <paramref name="animation"/> afresh.
    /// </summary>
    internal static AnimationPlayback<TSegment> StartUnlessPlaying<TSegment>(
        RoomEnemyPlace place,
        AnimationPlayback<TSegment> playing,
        Animation<TSegment> animation
    )
        where TSegment : struct
    {
        // This compares instances, not contents. A separate but equal animation counts as a
        // different one and restarts, rewinding the clock.
        if (!ReferenceEquals(playing.Animation, Ensure.NotNull(animation, nameof(animation))))
        {
            return Start(place, animation);
        }

        // The same animation keeps playing from where it is, and its clock is left untouched.
        return playing;
    }

    /// <summary>
    /// What a reached frame is shown on, and how.
    /// </summary>
    private readonly record struct EnemyFrameShowing<TFrame, TContext>(
        RoomEnemyPlace Enemy,
        Action<RoomEnemyPlace, TFrame, TContext> ShowFrame,
        TContext Context
    )
        where TFrame : struct;

    /// <summary>
    /// The reactions to each kind of thing an animation can reach, shared by every show of the same types.
    /// </summary>
    private static class ShownOn<TSegment, TFrame, TContext>
        where TSegment : struct
        where TFrame : struct
    {
        /// <summary>
        /// This is built once for each combination of type arguments and then reused by every show
        /// of those types.
        /// </summary>
        internal static AnimationShownReactions<TSegment, TFrame, EnemyFrameShowing<TFrame, TContext>> Reactions { get; } =
            new AnimationShownReactions<TSegment, TFrame, EnemyFrameShowing<TFrame, TContext>>(
                (AnimationShown<TSegment, TFrame>.Frame shownFrame, EnemyFrameShowing<TFrame, TContext> showing) =>
                {
                    showing.ShowFrame(showing.Enemy, shownFrame.Shown, showing.Context);
                    // The clock is set only after the frame is shown, with the duration the
                    // segment gave for that frame.
                    showing.Enemy.AnimationClock.Show(shownFrame.Duration);
                },
                (AnimationShown<TSegment, TFrame>.HeldFrame held, EnemyFrameShowing<TFrame, TContext> showing) =>
                {
                    showing.ShowFrame(showing.Enemy, held.Shown, showing.Context);
                    // A held frame is shown like any other, but the clock is told it stays for
                    // good rather than given a duration.
                    showing.Enemy.AnimationClock.ShowForGood();
                },
                (AnimationShown<TSegment, TFrame>.Paused paused, EnemyFrameShowing<TFrame, TContext> showing) =>
                {
                    // A pause shows no new frame, so the frame already set stays on screen for the
                    // paused duration.
                    showing.Enemy.AnimationClock.Pause(paused.Duration);
                },
                (AnimationShown<TSegment, TFrame>.Held _, EnemyFrameShowing<TFrame, TContext> showing) =>
                {
                    // Holding leaves the current frame in place and only stops the clock.
                    showing.Enemy.AnimationClock.Stop();
                },
                (AnimationShown<TSegment, TFrame>.Ended _, EnemyFrameShowing<TFrame, TContext> showing) =>
                {
                    // The enemy is marked deleted through With on its current presence rather than
                    // by assigning a fresh value.
                    showing.Enemy.Presence = showing.Enemy.Presence.With(EnemyPresence.Deleted);
                    showing.Enemy.AnimationClock.Stop();
                }
            );
    }
}
