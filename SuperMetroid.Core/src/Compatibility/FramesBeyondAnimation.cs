/*
 * Answers frame-level lookups for animations from read-only tables keyed by animation then frame,
 * plus landing frames keyed by place then animation. The keys of the cue-value-step table define
 * which animations exist. The constructor checks every other table against that set once.
 * Afterwards, two lookups separate an animation outside the set, which throws ArgumentException,
 * from an absent frame entry; the other lookups throw InvalidDataException for any miss.
 */
using System.Diagnostics.CodeAnalysis;

namespace SuperMetroid.Core.Compatibility;

[StateGraph]
public sealed partial class FramesBeyondAnimation<TAnimation, TFrame, TPlace, TStep>
    where TStep : class
{
    private readonly IReadOnlyDictionary<TAnimation, IReadOnlyDictionary<TFrame, TStep>> _cueValueSteps;
    private readonly IReadOnlyDictionary<TAnimation, IReadOnlyDictionary<TFrame, Read>> _readsPast;
    private readonly IReadOnlyDictionary<TAnimation, IReadOnlyDictionary<TFrame, TFrame>> _framesAfterCues;
    private readonly IReadOnlyDictionary<TPlace, IReadOnlyDictionary<TAnimation, TFrame>> _landings;
    private readonly IReadOnlyDictionary<TAnimation, IReadOnlyDictionary<TFrame, int>> _delaysRead;

    public FramesBeyondAnimation(
        IReadOnlyDictionary<TAnimation, IReadOnlyDictionary<TFrame, TStep>> cueValueSteps,
        IReadOnlyDictionary<TAnimation, IReadOnlyDictionary<TFrame, TFrame>> framesAfterCues,
        IReadOnlyDictionary<TAnimation, IReadOnlyDictionary<TFrame, Read>> readsPast,
        IReadOnlyDictionary<TPlace, IReadOnlyDictionary<TAnimation, TFrame>> landings,
        IReadOnlyDictionary<TAnimation, IReadOnlyDictionary<TFrame, int>> delaysRead)
    {
        Ensure.NotNull(cueValueSteps);
        Ensure.NotNull(framesAfterCues);
        Ensure.NotNull(readsPast);
        Ensure.NotNull(landings);
        Ensure.NotNull(delaysRead);

        // The other tables may cover fewer animations than the layout but never more; the order of
        // these checks decides which parameter an error names.
        if (delaysRead.Keys.Any(animation => !cueValueSteps.ContainsKey(animation)))
            throw new ArgumentException("Delays read name an animation outside the layout.", nameof(delaysRead));
        if (framesAfterCues.Keys.Any(animation => !cueValueSteps.ContainsKey(animation)))
            throw new ArgumentException("Frames after cues name an animation outside the layout.", nameof(framesAfterCues));
        foreach (var past in readsPast)
        {
            if (!cueValueSteps.ContainsKey(past.Key))
                throw new ArgumentException($"Reads past animation {past.Key}, which is not in the layout.", nameof(readsPast));
            // Both the animation a read starts from and the animation it leads into must belong to
            // the layout.
            if (past.Value.Values.Any(read => !cueValueSteps.ContainsKey(read.Animation)))
                throw new ArgumentException($"A read past animation {past.Key} reaches an animation outside the layout.", nameof(readsPast));
        }
        foreach (var landing in landings)
        {
            // Place keys are unrestricted; only the animations a place lands in must belong to the
            // layout.
            if (landing.Value.Keys.Any(animation => !cueValueSteps.ContainsKey(animation)))
                throw new ArgumentException($"Place {landing.Key} lands in an animation outside the layout.", nameof(landings));
        }

        // The tables are kept as passed in, not copied, so the checks above describe their
        // contents at construction.
        _cueValueSteps = cueValueSteps;
        _framesAfterCues = framesAfterCues;
        _readsPast = readsPast;
        _landings = landings;
        _delaysRead = delaysRead;
    }

    public int DelayRead(TAnimation animation, TFrame frame)
    {
        // A missing animation and a missing frame both throw InvalidDataException here, unlike
        // CueValueStep, which treats an absent frame as normal.
        if (!_delaysRead.TryGetValue(animation, out var frames) || !frames.TryGetValue(frame, out var delay))
            throw new InvalidDataException($"Animation {animation} has no installed delay read at {frame}.");
        return delay;
    }

    public TStep? CueValueStep(TAnimation animation, TFrame frame)
    {
        // An animation outside the layout is a caller error, but a layout animation with no step
        // at this frame yields null.
        if (_cueValueSteps.TryGetValue(animation, out var frames))
            return frames.TryGetValue(frame, out var value) ? value : null;
        throw new ArgumentException($"Animation {animation} is not in the layout.", nameof(animation));
    }

    public TFrame FrameAfterCue(TAnimation animation, TFrame frame)
    {
        if (!_framesAfterCues.TryGetValue(animation, out var frames) || !frames.TryGetValue(frame, out var next))
            throw new InvalidDataException($"Animation {animation} has no installed frame after {frame}.");
        return next;
    }

    public bool TryReadPast(TAnimation animation, TFrame frame, [NotNullWhen(true)] out Read? read)
    {
        // Checking the layout first makes an unknown animation throw instead of reading as no read
        // past.
        if (!_cueValueSteps.ContainsKey(animation))
            throw new ArgumentException($"Animation {animation} is not in the layout.", nameof(animation));
        // Cleared first because the second TryGetValue is skipped when the animation has no
        // read-past table.
        read = null;
        return _readsPast.TryGetValue(animation, out var frames) && frames.TryGetValue(frame, out read);
    }

    public TFrame Landing(TPlace place, TAnimation animation)
    {
        if (!_landings.TryGetValue(place, out var animations) || !animations.TryGetValue(animation, out var frame))
            throw new InvalidDataException($"Place {place} has no installed landing in animation {animation}.");
        return frame;
    }

    [StateGraph]
    public sealed partial record Read(TAnimation Animation, TFrame Frame, IReadOnlyDictionary<TFrame, TFrame> Moves);
}
