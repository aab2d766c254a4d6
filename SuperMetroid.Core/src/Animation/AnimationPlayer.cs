using System.Diagnostics.CodeAnalysis;

namespace SuperMetroid.Core.Animation;

/// <summary>
/// One animation playing: where it is, what it last showed, and how many more updates it holds the frame for.
/// The same player runs the body's cartoon and a weapon's burst alike, over its own animation data.
/// </summary>
internal sealed partial class AnimationPlayer<TSegment, TFrame, TEvent> : IStateGraphNode
    where TSegment : struct
    where TFrame : struct
{
    /// <summary>
    /// The animation's segments. Named again where the animation is played, so the state graph holds one
    /// copy of it however many snapshots point at it.
    /// </summary>
    internal AnimationSegments<TSegment, TFrame, TEvent> Segments { get; private set; }

    /// <summary>
    /// Where the animation is. Playing from the start holds the first frame for one update, so the animation
    /// takes a frame's time to start; beginning at a frame's own beat shows it at once instead.
    /// </summary>
    internal AnimationPlayback<TSegment> Playback { get; set; }

    /// <summary>
    /// The frame the animation last showed, which it holds while counting down the rest of its own duration.
    /// </summary>
    internal TFrame? Shown { get; set; }

    /// <summary>The updates the animation holds its current frame for before it produces the next.</summary>
    internal int UpdatesLeft { get; set; } = 1;

    /// <summary>What the animation is doing now, which is all an update needs. Playing it is always running.</summary>
    private AnimationMotion Motion { get; set; }

    /// <summary>True when the animation sits on its frame waiting for something outside it to let it on.</summary>
    internal bool IsResting => Motion != AnimationMotion.Playing;

    /// <summary>True once the animation has played its last beat and stopped where it ended.</summary>
    internal bool HasStopped => Motion == AnimationMotion.Stopped;

    private AnimationPlayer(AnimationSegments<TSegment, TFrame, TEvent> segments, Animation<TSegment> animation)
    {
        Segments = Ensure.NotNull(segments);
        // Shown starts null and UpdatesLeft starts at 1, so the first Step plays the first beat.
        Playback = new(Ensure.NotNull(animation), AnimationPlace.StartOfAnimation);
    }

    /// <summary>
    /// Begins an animation from its first frame, so a show animation shows it on the update it is started.
    /// </summary>
    internal static AnimationPlayer<TSegment, TFrame, TEvent> Starting(
        AnimationSegments<TSegment, TFrame, TEvent> segments, Animation<TSegment> animation)
    {
        return new(segments, animation);
    }

    /// <summary>
    /// Begins an animation on its first frame, for the number of updates it holds that frame. Usage: a run,
    /// which once its start cartoon has played out takes its loop for its own duration.
    /// </summary>
    internal static AnimationPlayer<TSegment, TFrame, TEvent> StartingAfter(
        AnimationSegments<TSegment, TFrame, TEvent> segments, Animation<TSegment> animation, int updates)
    {
        AnimationPlayer<TSegment, TFrame, TEvent> player = new(segments, animation);
        player.StartAfter(animation, updates);

        return player;
    }

    /// <summary>Usage: see <see cref="StartingAfter"/>.</summary>
    internal void StartAfter(Animation<TSegment> animation, int updates)
    {
        if (updates < 1)
            throw new ArgumentOutOfRangeException(nameof(updates), updates,
                "An animation shows its first frame on its first update or later.");

        Start(animation);
        // Set after Start, which resets the count to 1. The count is at least 1, and 1 means the
        // next Step produces the next frame.
        UpdatesLeft = updates;
    }

    /// <summary>
    /// Begins an animation whose first frame keeps the given number of updates, instead of that frame's own
    /// duration. Usage: an animated object wakening after a sleep, where the waking lasts a frame of its
    /// own choosing.
    /// </summary>
    internal static AnimationPlayer<TSegment, TFrame, TEvent> StartShowing(
        AnimationSegments<TSegment, TFrame, TEvent> segments, Animation<TSegment> animation,
        int firstFrameUpdates)
    {
        AnimationPlayer<TSegment, TFrame, TEvent> player = new(segments, animation);
        player.ShowFirstFrame(firstFrameUpdates);

        return player;
    }

    /// <summary>
    /// Restarts the player from this animation's first frame, which shows again on the update the animation
    /// is started, so playing it and showing this frame are one act. What the segments run is not lost.
    /// </summary>
    internal void Start(Animation<TSegment> animation)
    {
        Playback = new(Ensure.NotNull(animation), AnimationPlace.StartOfAnimation);
        // Shown is cleared, so HoldShownFrameFor and StepBackward throw until a frame has played.
        Shown = null;
        // With a count of 1, the next Step plays on at once (1 → 0).
        UpdatesLeft = 1;
        // Start is the only member that sets Motion back to Playing, so resting and stopped
        // players wait for it.
        Motion = AnimationMotion.Playing;
    }

    /// <summary>
    /// Restarts the player's animation from its first frame, which is neither shown nor begun until an
    /// update asks for a frame, while the frame the animation last showed stays on screen. Usage: where the
    /// next show animation is played on the update an update asks the state machine for a frame, so a state
    /// tick cannot move past the frame that update produces and the lasting state the state machine restores
    /// from is not lost in between.
    /// </summary>
    internal void StartKeepingShown(Animation<TSegment> animation)
    {
        // Start clears Shown, so the frame is saved first and put back afterward.
        TFrame? shown = Shown;
        Start(animation);
        Shown = shown;
    }

    /// <summary>
    /// Begins an animation from its first frame and returns that frame, for the update it is taken on.
    /// </summary>
    internal TFrame Show(Animation<TSegment> animation, int firstFrameUpdates)
    {
        Start(animation);
        return ShowFirstFrame(firstFrameUpdates);
    }

    /// <summary>
    /// Begins an animation whose first frame is shown on the same update, for as many updates as that
    /// frame's own duration. Usage: anything whose animation lasts exactly as long as it draws each frame.
    /// </summary>
    internal static AnimationPlayer<TSegment, TFrame, TEvent> StartShowing(
        AnimationSegments<TSegment, TFrame, TEvent> segments, Animation<TSegment> animation)
    {
        AnimationPlayer<TSegment, TFrame, TEvent> player = new(segments, animation);
        player.ShowFirstFrameForItsOwnUpdates();

        return player;
    }

    /// <summary>
    /// Like <see cref="Show(SuperMetroid.Core.Animation.Animation{TSegment},int)"/>, for the duration the
    /// first frame is drawn.
    /// </summary>
    internal TFrame Show(Animation<TSegment> animation)
    {
        Start(animation);
        return ShowFirstFrameForItsOwnUpdates();
    }

    /// <summary>
    /// Shows the first frame on the same update, for that frame's own duration: nothing interrupts the
    /// first frame, so its reaction to the event that began it is never used.
    /// </summary>
    private TFrame ShowFirstFrameForItsOwnUpdates() => FirstFrame(Advance(
        raised => throw new InvalidOperationException($"The animation raised {raised} before its first frame.")));

    /// <summary>
    /// Pauses, rests with no frame and an ended animation throw here, so every show call returns a
    /// frame.
    /// </summary>
    private static TFrame FirstFrame(AnimationShown<TSegment, TFrame> first) => first switch
    {
        AnimationShown<TSegment, TFrame>.Frame began => began.Shown,
        AnimationShown<TSegment, TFrame>.HeldFrame held => held.Shown,
        _ => throw new InvalidOperationException("The animation shows no frame to start on.")
    };

    /// <summary>
    /// Restarts the player playing on from a place the animation names, for an animation that keeps playing
    /// after the event that has just happened to it rather than restarting from its first frame, and shows
    /// no frame on the update it is started either. Usage: a new state that carries its animation on from
    /// the last frame shown, where that order means nothing and the next update shows the next frame.
    /// </summary>
    internal void StartAt(Animation<TSegment> animation, AnimationPlace place)
    {
        Start(animation);
        AnimationPlayback<TSegment> playback = Playback;
        // Start resets Place to the start of the animation, so it must run first. The place is
        // then set on a local and Playback is replaced as a whole.
        playback.Place = place;
        Playback = playback;
    }

    /// <summary>
    /// Restarts the player on from a place the animation names and shows the frame that starts
    /// that place, on the update it is started, which it holds for as many more updates first.
    /// </summary>
    internal TFrame ShowAt(Animation<TSegment> animation, AnimationPlace place,
        int firstFrameUpdates)
    {
        // Start must run before the place is set, or it would put Place back at the start.
        Start(animation);
        AnimationPlayback<TSegment> playback = Playback;
        playback.Place = place;
        Playback = playback;

        return ShowFirstFrame(firstFrameUpdates);
    }

    /// <summary>
    /// Holds the current frame while one is being drawn, and plays the animation on onto its next frame
    /// when the current frame has been held for as many updates as its duration, finishing when the
    /// animation has played its last beat.
    /// </summary>
    internal void Step() => Step(raised => throw new InvalidOperationException(
        $"The animation raised {raised} with no owner to act on it."));

    /// <summary>
    /// Like <see cref="Step()"/>, but react to the event a beat of the animation raises, where that event
    /// makes the animation carry on rather than play on. Passing a <c>raise</c> also tells an animation
    /// whose frame is already on screen that an event raised by that frame still answers, so the frame is
    /// not taken on from a counter that has not yet come to it.
    /// </summary>
    internal void Step(Action<TEvent> raise)
    {
        // raise is checked on every call, even when the update only holds the frame.
        _ = Ensure.NotNull(raise);
        // A resting or stopped player never decrements, so UpdatesLeft stays frozen until Start
        // plays it again. The count drops before it is compared. A frame set to 4 updates is shown
        // on the update it is produced and on the next three. The fourth Step after it (4 → 3 → 2
        // → 1 → 0) plays on.
        if (!IsResting && --UpdatesLeft <= 0)
            PlayOn(raise);
    }

    /// <summary>
    /// Holds the current frame while one is being drawn, and advances to the next frame only when the
    /// current one has finished, returning the new frame so its timing can be used on the same update,
    /// or null when the frame is still being held. The return says whether a frame is on screen; a
    /// frame's own duration is known to the count themselves, so none is asked for here.
    /// </summary>
    internal TFrame? StepToNewFrame() => StepToNewFrame(raised => throw new InvalidOperationException(
        $"The animation raised {raised} with no owner to act on it."));

    /// <summary>
    /// Like <see cref="StepToNewFrame()"/>, but react to the event a beat of the animation raises,
    /// where that event makes the animation carry on rather than play on. Passing a <c>raise</c> also
    /// tells an animation whose frame is already on screen that an event raised by that frame still
    /// answers, so the frame is not taken on from a counter that has not yet come to it.
    /// </summary>
    internal TFrame? StepToNewFrame(Action<TEvent> raise)
    {
        _ = Ensure.NotNull(raise);
        if (!IsResting && --UpdatesLeft <= 0)
            return PlayOn(raise);

        return null;
    }

    /// <summary>
    /// Like <see cref="StepToNewFrame(Action{TEvent})"/>, but react to an event a beat raises with
    /// something to say back: <see cref="AnimationContinuation{TSegment}.Switch"/> plays the raising
    /// beat's animation on and <see cref="AnimationContinuation{TSegment}.Restart"/> plays the raising
    /// animation again, and shows its first frame on that update, where any other reaction (null) lets the
    /// animation play on, stop, or pause as its beats say. A new state that changes what an event does
    /// passes its new meaning here, rather than switching the animation it is playing.
    /// </summary>
    internal TFrame? StepToNewFrame(
        Func<TEvent, AnimationContinuation<TSegment>?> react)
    {
        _ = Ensure.NotNull(react);
        if (!IsResting && --UpdatesLeft <= 0)
            return PlayOnReacting(react);

        return null;
    }

    /// <summary>
    /// Holds the current frame while one is being drawn, and goes on from the animation the caller names
    /// onto its next frame: where the animation is not the one last played, this begins it at its first
    /// frame, where any position carried on from the last animation has no meaning, and shows that frame.
    /// The return says whether a frame is on screen; a frame's own duration is known to the count
    /// themselves, so none is asked for here.
    /// </summary>
    internal TFrame? StepToNewFrameGoingOnIn(Animation<TSegment> animation)
    {
        _ = Ensure.NotNull(animation);
        if (!IsResting && --UpdatesLeft <= 0)
        {
            // A reference comparison: the same instance keeps its position, and only a different
            // one is moved over through GoingOnIn.
            if (!ReferenceEquals(Playback.Animation, animation))
                Playback = Playback.GoingOnIn(animation);

            return PlayOn(raised => throw new InvalidOperationException(
                $"The animation raised {raised} with no owner to act on it."));
        }

        return null;
    }

    /// <summary>
    /// Holds the current frame while one is being drawn, and from the place the animation names onto its
    /// next frame, where where the animation stands means nothing any longer: the animation carries on from
    /// where it names, instead of taking what came before into account, and shows that one frame.
    /// </summary>
    internal TFrame? StepPlayingOnFrom(AnimationPlace place)
    {
        // The place is applied only on the update that plays on. On holding updates the given
        // place is ignored.
        if (!IsResting && --UpdatesLeft <= 0)
        {
            AnimationPlayback<TSegment> playback = Playback;
            playback.Place = place;
            Playback = playback;

            return PlayOn(raised => throw new InvalidOperationException(
                $"The animation raised {raised} with no owner to act on it."));
        }

        return null;
    }

    /// <summary>
    /// Goes on from a position the caller names, in the animation it names, over each frame from that
    /// animation's own, for an animation whose own frames are drawn another animation's segments.
    /// </summary>
    internal void GoOnFrom(AnimationPlayback<TSegment> playback)
    {
        // Only the animation is checked. Shown, the count and Motion stay as they were.
        _ = Ensure.NotNull(playback.Animation);
        Playback = playback;
    }

    /// <summary>
    /// Goes on in an animation the caller names, from where this one stands in it, drawing its frames from
    /// the same segments it did before.
    /// </summary>
    internal void GoOnIn(Animation<TSegment> animation) => Rebind(Segments, animation);

    /// <summary>
    /// Plays the same position on in beats of the rebound copy of the segments, so a state graph
    /// restoring this player restores its position over the copy it actually draws from, and shows the
    /// frame that position stands on right now when it is one; where no frame is on screen at that
    /// position, to show or to hold, nothing is returned.
    /// </summary>
    internal TFrame? Rebind(
        AnimationSegments<TSegment, TFrame, TEvent> rebound, Animation<TSegment> animation)
    {
        Segments = Ensure.NotNull(rebound);
        _ = Ensure.NotNull(animation);
        AnimationPlace place = Playback.Place;
        // With no phase to index, or with the player resting on the frame it holds, the place is
        // kept unclamped and nothing is shown.
        if (IsResting || animation.Phases.Count == 0)
        {
            Playback = new(animation, place);
            return null;
        }

        // Usage: the plays left of a repeated phase are clamped to the phase being restored, so a run
        // a copy allowed more of lands on the phase's own last play, where its grip changes.
        int phase = Math.Min(place.Phase, animation.Phases.Count - 1);
        // The phase is clamped to the last index so it always indexes the rebound animation.
        // Example: Phase 5 against three phases restores phase 2. Beat is clamped below to that
        // phase's BeatCount.
        AnimationPhase<TSegment> counted = animation.Phases[phase];
        // Example: PlaysLeft 4 against a phase of 2 plays becomes 2, and a phase that does not
        // repeat always gets 0.
        int playsLeft = Math.Min(place.PlaysLeft, counted.IsRepeated ? counted.Plays : 0);
        place = (place.HasNotEntered
                ? AnimationPlace.Before(phase)
                : new AnimationPlace(phase, Math.Min(place.Beat, counted.BeatCount)))
            .WithPlaysLeft(playsLeft);
        Playback = new(animation, place);
        // The beat last played is index Beat - 1 past the phase's FirstBeat, and Beat 0 means none
        // has played yet. Shown changes only when that beat shows a frame; otherwise the old frame
        // is kept and null is returned.
        return place.Beat > 0
            ? rebound.Beats(counted.Segment)[counted.FirstBeat + place.Beat - 1].ShownFrame is { } frame
                ? Shown = frame
                : null
            : null;
    }

    private TFrame ShowFirstFrame(int firstFrameUpdates)
    {
        if (firstFrameUpdates < 1)
            throw new ArgumentOutOfRangeException(nameof(firstFrameUpdates), firstFrameUpdates,
                "A first frame shows for at least one update.");

        // Nothing interrupts the first frame, so its reaction to the event that began it is never used.
        TFrame shown = FirstFrame(Advance(raised => throw new InvalidOperationException(
            $"The animation raised {raised} before its first frame.")));
        // Only a frame or a held frame reaches here, since FirstFrame throws on anything else. A
        // held frame has already made the player rest, and its count is left alone because a
        // resting player never counts down.
        if (!IsResting)
            UpdatesLeft = firstFrameUpdates;

        return shown;
    }

    /// <summary>
    /// Plays the animation's next beat on, passing any event a beat raises to <paramref name="raise"/> and
    /// letting the animation go on as its beats say.
    /// </summary>
    private TFrame? PlayOn(Action<TEvent> raise)
        => PlayOnReacting(raised =>
        {
            raise(raised);
            // Returning no continuation lets the animation go on as its beats say.
            return null;
        });

    /// <summary>
    /// Plays the animation on by one beat, reacting to an event a beat raises with
    /// <see cref="AnimationContinuation{TSegment}"/>, and returning the frame that beat shows when a beat
    /// shows one, or null when the animation stopped somewhere showing no frame or is showing the frame it
    /// was already on.
    /// </summary>
    private TFrame? PlayOnReacting(
        Func<TEvent, AnimationContinuation<TSegment>?> react)
    {
        AnimationShown<TSegment, TFrame> result = Advance(react);

        return result switch
        {
            AnimationShown<TSegment, TFrame>.Frame began => began.Shown,
            AnimationShown<TSegment, TFrame>.HeldFrame held => held.Shown,
            _ => null
        };
    }

    private AnimationShown<TSegment, TFrame> Advance(
        Func<TEvent, AnimationContinuation<TSegment>?> react)
    {
        Animation<TSegment> animation = Playback.Animation;
        AnimationPlace place = Playback.Place;
        AnimationShown<TSegment, TFrame> result = Segments.PlayToNextFrame(ref animation, ref place, react);

        // Usage: the animation and the place it now stands at are one: a reaction that changed the
        // animation moved the place to where the new one starts.
        Playback = new(animation, place);

        // The cases take the player as an argument instead of capturing it, so one static set
        // serves every player.
        return result.Match(PlayOnCases, this);
    }

    /// <summary>Usage: see <see cref="Advance"/>.</summary>
    private static AnimationShownCases<TSegment, TFrame, AnimationPlayer<TSegment, TFrame, TEvent>, AnimationShown<TSegment, TFrame>> PlayOnCases { get; } = new(
        (frame, player) =>
        {
            player.Shown = frame.Shown;
            // The new frame's own duration restarts the count, including the update it is shown
            // on.
            player.UpdatesLeft = frame.Duration;
            return frame;
        },
        (held, player) =>
        {
            player.Shown = held.Shown;
            // A held frame stays on screen and the count stops; only Start sets the player playing
            // again.
            player.Motion = AnimationMotion.Resting;
            return held;
        },
        (pause, player) =>
        {
            // A pause shows no new frame: the previous frame stays on screen while the count waits
            // out the pause's duration.
            player.UpdatesLeft = pause.Duration;
            return pause;
        },
        (held, player) =>
        {
            // Rests on whatever frame is already in Shown.
            player.Motion = AnimationMotion.Resting;
            return held;
        },
        (ended, player) =>
        {
            // Shown keeps the last frame, and IsResting is true as well, so every later step does
            // nothing.
            player.Motion = AnimationMotion.Stopped;
            return ended;
        });

    /// <summary>
    /// Restarts the player on from a place the animation names and shows the frame that starts that place
    /// on the update it is started, holding it for that frame's own duration.
    /// </summary>
    internal TFrame ShowFrom(Animation<TSegment> animation, AnimationPlace place)
    {
        Start(animation);
        // Start must run before the place is set, or it would put Place back at the start.
        AnimationPlayback<TSegment> playback = Playback;
        playback.Place = place;
        Playback = playback;

        return ShowFirstFrameForItsOwnUpdates();
    }

    /// <summary>
    /// Shows the animation's last frame, holding it for <paramref name="updates"/> updates, so an
    /// animation played backward begins on the frame an honest one begins on.
    /// </summary>
    internal void ShowLastFrame(Animation<TSegment> animation, int updates)
    {
        _ = Ensure.NotNull(animation);
        if (animation.Phases.Count == 0)
            throw new InvalidOperationException("An animation of no phase has no last frame.");

        int phase = animation.Phases.Count - 1;
        AnimationPhase<TSegment> counted = animation.Phases[phase];
        // Beat counts beats played, so BeatCount - 1 makes the next advance play the last beat. A
        // repeated last phase is put on its final play (PlaysLeft 1). Example: a phase of 4 beats
        // gives Beat 3, and ShowAt plays index 3.
        ShowAt(animation,
            new AnimationPlace(phase, counted.BeatCount - 1).WithPlaysLeft(counted.IsRepeated ? 1 : 0),
            updates);
    }

    /// <summary>
    /// Holds the current frame while one is being drawn, and shows the frame before it in this animation
    /// when it has been held for as many updates as the animation plays them for, stepping back over any
    /// repeated phase as many times over as it has been played, and stopping when the frame being left was
    /// the animation's first and nothing came before it. Returns whether the frame now shown is the
    /// animation's first, which is held for <paramref name="firstFrameUpdates"/> updates; any other frame
    /// is held for <paramref name="frameUpdates"/> updates.
    /// </summary>
    internal bool StepBackward(int frameUpdates, int firstFrameUpdates)
    {
        if (frameUpdates < 1)
            throw new ArgumentOutOfRangeException(nameof(frameUpdates), frameUpdates,
                "A frame shows for at least one update.");
        if (firstFrameUpdates < 1)
            throw new ArgumentOutOfRangeException(nameof(firstFrameUpdates), firstFrameUpdates,
                "A frame shows for at least one update.");

        if (!IsResting && --UpdatesLeft <= 0)
        {
            AnimationPlace place = Playback.Place;
            IReadOnlyList<AnimationPhase<TSegment>> phases = Playback.Animation.Phases;
            // Stepping back needs a frame on screen and a place that names a played beat of an
            // existing phase.
            if (Shown is null || place.Phase >= phases.Count || place.HasNotEntered || place.IsHolding ||
                place.Beat < 1 || place.Beat > phases[place.Phase].BeatCount)
                throw new InvalidOperationException("The animation stands on no frame to step back from.");

            int phase = place.Phase;
            // Place.Beat counts the beats already played in the phase, so the beat on screen is
            // index Beat - 1 and the one before it is Beat - 2. Example: Beat 3 shows index 2;
            // stepping back shows index 1 and stores Beat 2.
            int beat = place.Beat - 2;
            int playsLeft = place.PlaysLeft;
            // A negative beat means the step went back past the start of a phase. A repeated phase
            // that is not yet back at its first play is entered again at its last beat. Otherwise
            // the previous phase is entered at its last beat, on its final play. A phase of no
            // beats leaves beat at -1, so the next round passes over it.
            while (beat < 0)
            {
                AnimationPhase<TSegment> played = phases[phase];
                if (played.IsRepeated && playsLeft < played.Plays)
                {
                    playsLeft++;
                    beat = played.BeatCount - 1;
                }
                else
                {
                    // Stepping back from the animation's first frame stops it with no frame shown.
                    // Stopped also counts as resting, so later steps do nothing until Start.
                    if (--phase < 0)
                    {
                        Shown = null;
                        Motion = AnimationMotion.Stopped;
                        return false;
                    }

                    AnimationPhase<TSegment> behind = phases[phase];
                    playsLeft = behind.IsRepeated ? 1 : 0;
                    beat = behind.BeatCount - 1;
                }
            }

            AnimationPhase<TSegment> now = phases[phase];
            // Only beats that show a frame can be stepped back onto; a beat that shows none throws
            // rather than leave Shown pointing at a frame behind it.
            Shown = Segments.Beats(now.Segment)[now.FirstBeat + beat] switch
            {
                AnimationBeat<TFrame, TEvent>.Frame began => began.Shown,
                AnimationBeat<TFrame, TEvent>.HeldFrame held => held.Shown,
                _ => throw new InvalidOperationException(
                    $"The animation steps back onto a beat of {now.Segment} that shows no frame.")
            };
            AnimationPlayback<TSegment> playback = Playback;
            playback.Place = new AnimationPlace(phase, beat + 1).WithPlaysLeft(playsLeft);
            Playback = playback;

            // PlaysLeft counts down from Plays, so PlaysLeft == Plays marks a repeated phase's
            // first play. Example: in a phase of 3 plays, its first beat counts as the animation's
            // first frame only with PlaysLeft 3, and only when every earlier phase has no beats.
            bool big = beat == 0 && phases.Take(phase).All(earlier => earlier.BeatCount == 0) &&
                       (!now.IsRepeated || playsLeft == now.Plays);
            UpdatesLeft = big ? firstFrameUpdates : frameUpdates;

            return big;
        }

        return false;
    }

    /// <summary>
    /// A copy of this player for stepping forward on toward a state before deciding whether it is taken,
    /// which leaves the lasting state's own player, shared with the caller it was copied from, as it was
    /// when the step began. The copy may be stepped, shown, or left to the state the state machine
    /// returns, and only the copy is taken; stepping cannot change where it started.
    /// </summary>
    internal AnimationPlayer<TSegment, TFrame, TEvent> Copy() => (AnimationPlayer<TSegment, TFrame, TEvent>)MemberwiseClone();

    /// <summary>
    /// Holds the frame the animation is counting with, for the number of updates given, as an animation
    /// holds a frame the update it has one of. Usage: where an animation stops ordering the frame it
    /// counts with, to be the one it shows next or wants kept when it continues from behind, and so does
    /// not produce the next frame the update after its first, which the count it is asked for is made up
    /// of exactly. Taking an animation's first frame up again holds it two updates, for the same reason.
    /// </summary>
    internal void HoldShownFrameFor(int updates)
    {
        if (updates < 1)
            throw new ArgumentOutOfRangeException(nameof(updates), updates,
                "A frame shows for at least one update.");
        // A resting player never counts and a player with no frame has nothing to hold, so both
        // throw.
        if (IsResting || Shown is null)
            throw new InvalidOperationException("The animation holds no frame it is counting.");

        UpdatesLeft = updates;
    }

    private void __StateWriteRestoreOrder_SuperMetroid_Core_Animation_AnimationPlayer_3(IStateGraphWriter __writer)
    {
        __StateWriteOwn_SuperMetroid_Core_Animation_AnimationPlayer_3(__writer);
    }
    private void __StateWriteOwn_SuperMetroid_Core_Animation_AnimationPlayer_3(IStateGraphWriter __writer)
    {
        // The write and the read must list the same five fields in the same order. Adding a field
        // changes both and both Fields counts.
        __writer.Fields(5);
        __writer.Field(__StateField_SuperMetroid_Core_Animation_AnimationPlayer_3_0);
        __writer.Write(Segments);
        __writer.Field(__StateField_SuperMetroid_Core_Animation_AnimationPlayer_3_1);
        __writer.WriteValue(Playback);
        __writer.Field(__StateField_SuperMetroid_Core_Animation_AnimationPlayer_3_2);
        __writer.Write(Shown);
        __writer.Field(__StateField_SuperMetroid_Core_Animation_AnimationPlayer_3_3);
        __writer.WriteScalar(UpdatesLeft);
        __writer.Field(__StateField_SuperMetroid_Core_Animation_AnimationPlayer_3_4);
        __writer.WriteEnum(Motion);
    }
    private void __StateVisitOwn_SuperMetroid_Core_Animation_AnimationPlayer_3(IStateGraphVisitor __visitor)
    {
        // Only members written as graph values are visited. The count and Motion are written as
        // plain scalars.
        __visitor.Child(__StateField_SuperMetroid_Core_Animation_AnimationPlayer_3_0, Segments);
        __visitor.Child(__StateField_SuperMetroid_Core_Animation_AnimationPlayer_3_1, Playback);
        __visitor.Child(__StateField_SuperMetroid_Core_Animation_AnimationPlayer_3_2, Shown);
    }
    private void __StateVisit_SuperMetroid_Core_Animation_AnimationPlayer_3(IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_Core_Animation_AnimationPlayer_3(__visitor);
    }
    [SetsRequiredMembers]
    private AnimationPlayer(IStateGraphReader __reader, StateGraphRestore __restore)
    {
        __reader.Created(this);
        // Fields are read in the order and number the write method gives them.
        __reader.Fields(5);
        __reader.Field(__StateField_SuperMetroid_Core_Animation_AnimationPlayer_3_0);
        Segments = __reader.Read<AnimationSegments<TSegment, TFrame, TEvent>>();
        __reader.Field(__StateField_SuperMetroid_Core_Animation_AnimationPlayer_3_1);
        Playback = __reader.Read<AnimationPlayback<TSegment>>();
        __reader.Field(__StateField_SuperMetroid_Core_Animation_AnimationPlayer_3_2);
        Shown = __reader.Read<TFrame?>();
        __reader.Field(__StateField_SuperMetroid_Core_Animation_AnimationPlayer_3_3);
        UpdatesLeft = __reader.ReadScalar<int>();
        __reader.Field(__StateField_SuperMetroid_Core_Animation_AnimationPlayer_3_4);
        Motion = __reader.ReadEnum<AnimationMotion>();
    }
    void global::SuperMetroid.Core.IStateGraphNode.Describe(IStateGraphRegistry __registry)
    {
        __StateRegister(__registry);
    }
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        // Begin returns false once the type is registered, which ends the recursion through the
        // call to this method below.
        if (!__registry.Begin(typeof(AnimationPlayer<TSegment, TFrame, TEvent>)))
            return;

        __registry.Node<AnimationPlayer<TSegment, TFrame, TEvent>>(new(
                "SuperMetroid.Core.Animation.AnimationPlayer`3",
                typeof(TSegment),
                typeof(TFrame),
                typeof(TEvent)), static (__writer, __value) =>
            {
                __value.__StateWriteRestoreOrder_SuperMetroid_Core_Animation_AnimationPlayer_3(__writer);
            }, static __reader =>
            {
                return new(__reader, default);
            }, static (__value, __visitor) =>
            {
                __value.__StateVisit_SuperMetroid_Core_Animation_AnimationPlayer_3(__visitor);
            }, null);
        AnimationSegments<TSegment, TFrame, TEvent>.__StateRegister(__registry);
        AnimationPlayback<TSegment>.__StateRegister(__registry);
        __registry.Enum<AnimationMotion>(new("SuperMetroid.Core.Animation.AnimationMotion"));
        // Reached only on first registration, so Begin returns at once.
        AnimationPlayer<TSegment, TFrame, TEvent>.__StateRegister(__registry);
        AnimationShown<TSegment, TFrame>.__StateRegister(__registry);
        AnimationShownCases<TSegment, TFrame, AnimationPlayer<TSegment, TFrame, TEvent>, AnimationShown<TSegment, TFrame>>.__StateRegister(__registry);
    }

    private static readonly StateGraphField __StateField_SuperMetroid_Core_Animation_AnimationPlayer_3_0 = new(
            "SuperMetroid.Core.Animation.AnimationPlayer`3",
            "Segments");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Animation_AnimationPlayer_3_1 = new(
            "SuperMetroid.Core.Animation.AnimationPlayer`3",
            "Playback");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Animation_AnimationPlayer_3_2 = new(
            "SuperMetroid.Core.Animation.AnimationPlayer`3",
            "Shown");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Animation_AnimationPlayer_3_3 = new(
            "SuperMetroid.Core.Animation.AnimationPlayer`3",
            "UpdatesLeft");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Animation_AnimationPlayer_3_4 = new(
            "SuperMetroid.Core.Animation.AnimationPlayer`3",
            "Motion");
}
