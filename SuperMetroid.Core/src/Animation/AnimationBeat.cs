using System.Diagnostics.CodeAnalysis;

namespace SuperMetroid.Core.Animation;

// A beat is one step of a runtime animation, always exactly one of five kinds: advance the frame and hold it,
// show a frame with no duration of its own, pause for a span of time, raise an event, or mark an event. The
// animation-beat family is closed; `Match` is the one supported way to choose among its shapes.
//
// The grouping is `Unpaused` — the beats that do not suspend the animation: `Frame`, `HeldFrame`, `Event` and
// `Marker`. An unpaused beat, and so an `IUnpausedHidingAnimationBeat<TFrame, TEvent>`, does not make a running
// animation wait for the clock to advance through it; `Pause` does, and is its only case outside that grouping.
//
// The declared order of these nested cases is part of the event-log contract. The generator sorts other nested
// children by CLR metadata names, which can reorder nested classes whose generic metadata spells identically across
// TFrame and TEvent; this family keeps declaration order explicitly.
//
// `ShownFrame` is the frame a beat has on the display: `Frame` and `HeldFrame` show theirs, `Pause`, `Event` and
// `Marker` (none of which advances the displayed frame) show `null`. It is a derived read-only member rather than a
// declared field, so it does not appear in the generated record signature.
[StateGraph()]
[StateGraph()]
[EventLog(Order = EventLogOrder.Preserve)]
internal abstract partial record AnimationBeat<TFrame, TEvent>
    : IHidingAnimationBeat<TFrame, TEvent>, IAnimationBeat<TFrame, TEvent>
    where TFrame : struct
{
    /// <summary>
    /// Each shape answers this wide dispatch: Pause with its own case, and every Unpaused beat
    /// through the single Unpaused case, because that grouping seals its override.
    /// </summary>
    internal abstract TResult Match<TPlay, TResult>(
        AnimationBeatCases<TFrame, TEvent, TPlay, TResult> cases,
        ref TPlay play);

    /// <summary>
    /// A private constructor lets only the nested records derive, which keeps the family closed to
    /// the five kinds that Match covers.
    /// </summary>
    private AnimationBeat()
    {
    }

    TFrame? IAnimationBeat<TFrame, TEvent>.ShownFrame => ShownFrame;

    TResult IHidingAnimationBeat<TFrame, TEvent>.Match<TPlay, TResult>(
        HidingAnimationBeatCases<TFrame, TEvent, TPlay, TResult> cases,
        ref TPlay play)
        => Ensure.NotNull(cases).Beat(this, ref play);

    /// <summary>
    /// Only Frame and HeldFrame have arms here, and every other beat falls to null. A new
    /// frame-bearing kind needs its own arm, or it will report no shown frame.
    /// </summary>
    internal TFrame? ShownFrame => this switch
    {
        Frame f    => f.Shown,
        HeldFrame h => h.Shown,
        _           => null,
    };

    // The beats that do not suspend a running animation: `Frame`, `HeldFrame`, `Event` and `Marker` (a `Pause`,
    // on the other hand, holds it back until the clock has advanced through its duration).
    // Being `internal abstract record`, the members here compile down to the assembly visibility.
    internal abstract partial record Unpaused
        : AnimationBeat<TFrame, TEvent>, IUnpausedHidingAnimationBeat<TFrame, TEvent>
    {
        /// <summary>
        /// This is the narrower dispatch for the four unpaused kinds. A caller reaches it after the
        /// wide Match has handed over the Unpaused grouping.
        /// </summary>
        internal abstract TResult Match<TPlay, TResult>(
            UnpausedAnimationBeatCases<TFrame, TEvent, TPlay, TResult> cases,
            ref TPlay play);

        /// <summary>
        /// Private protected restricts derivation to types in this assembly, and here those are the
        /// four nested unpaused records.
        /// </summary>
        private protected Unpaused()
        {
        }

        /// <summary>
        /// This override is sealed so no leaf can route itself straight into the wide cases. A
        /// Frame matched against AnimationBeatCases always lands in Unpaused, not in a Frame case.
        /// </summary>
        internal sealed override TResult Match<TPlay, TResult>(
            AnimationBeatCases<TFrame, TEvent, TPlay, TResult> cases,
            ref TPlay play)
            => Ensure.NotNull(cases).Unpaused(this, ref play);

        /// <summary>
        /// This mirrors the sealed wide override for the hiding interface: every unpaused beat
        /// arrives through the single Unpaused case.
        /// </summary>
        TResult IUnpausedHidingAnimationBeat<TFrame, TEvent>.Match<TPlay, TResult>(
            UnpausedHidingAnimationBeatCases<TFrame, TEvent, TPlay, TResult> cases,
            ref TPlay play)
            => Ensure.NotNull(cases).Unpaused(this, ref play);
    }

    // Advance the displayed frame to `Shown` and hold it for `Duration` virtual ticks — the shared body of every
    // animation's "show this frame, then idle a while" beat. An `IUnpausedHidingAnimationBeat<TFrame, TEvent>`:
    // the running animation's own clock ticks away the beat's `Duration` without waiting on its runtime.
    internal sealed partial record Frame(TFrame Shown, int Duration) : Unpaused
    {
        internal override TResult Match<TPlay, TResult>(
            UnpausedAnimationBeatCases<TFrame, TEvent, TPlay, TResult> cases,
            ref TPlay play)
            => Ensure.NotNull(cases).Frame(this, ref play);
    }

    // Show `Shown` on the display; unlike `Frame`, the beat carries no duration of its own. Like `Frame`, not a
    // suspension, so `Match` finds it in the `Unpaused` grouping.
    internal sealed partial record HeldFrame(TFrame Shown) : Unpaused
    {
        internal override TResult Match<TPlay, TResult>(
            UnpausedAnimationBeatCases<TFrame, TEvent, TPlay, TResult> cases,
            ref TPlay play)
            => Ensure.NotNull(cases).HeldFrame(this, ref play);
    }

    // Suspend the running animation until the clock has advanced through `Duration` virtual ticks. A `Pause` is
    // the one animation beat that is not an `Unpaused`.
    internal sealed partial record Pause(int Duration) : AnimationBeat<TFrame, TEvent>
    {
        /// <summary>
        /// Pause overrides the wide Match directly, since it is the one leaf outside the Unpaused
        /// grouping.
        /// </summary>
        internal override TResult Match<TPlay, TResult>(
            AnimationBeatCases<TFrame, TEvent, TPlay, TResult> cases,
            ref TPlay play)
            => Ensure.NotNull(cases).Pause(this, ref play);
    }

    // Raise an event, `Raised` — it does not change the displayed frame and does not hold it for any time; the
    // running animation hands the beat to the `Event` case of `Match`.
    internal sealed partial record Event(TEvent Raised) : Unpaused
    {
        internal override TResult Match<TPlay, TResult>(
            UnpausedAnimationBeatCases<TFrame, TEvent, TPlay, TResult> cases,
            ref TPlay play)
            => Ensure.NotNull(cases).Event(this, ref play);
    }

    // Carry an event value, `Raised`, like `Event`'s, but through a statically distinct beat kind, so that `Match`
    // hands it to its own `Marker` case rather than the `Event` one.
    internal sealed partial record Marker(TEvent Raised) : Unpaused
    {
        internal override TResult Match<TPlay, TResult>(
            UnpausedAnimationBeatCases<TFrame, TEvent, TPlay, TResult> cases,
            ref TPlay play)
            => Ensure.NotNull(cases).Marker(this, ref play);
    }
}
