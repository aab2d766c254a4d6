/*
 * Advances a per-library sound-request pipeline in legs of 534 samples. It emits a step at each
 * 64-sample boundary and, when the check timer fires, adds a set of per-library checks to that
 * step. Callers post requests with Request, may clear them with PauseForMusicLoad, then call
 * Advance once per leg. Each check moves a library's request one stage along and reports whether
 * the request it acts on changed. Acknowledgements reads back each library's latest
 * acknowledgement.
 */
namespace SuperMetroid.Core.Compatibility;

using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Linq;

public sealed partial class SoundAcceptanceClock<TLibrary, TSound> : IStateGraphNode
    where TLibrary : struct, Enum
    where TSound : IEquatable<TSound>
{
    /// <summary>
    /// This is the most boundaries a 534-sample leg can hold. A phase carried in at 64 or 63 gives
    /// a step at offset 0 or 1, then one every 64 samples up to 512 or 513: nine in all.
    /// </summary>
    private const int maximumSteps = 9;
    private const int legSamples = 534;

    private readonly ImmutableArray<TLibrary> libraries;

    private readonly TLibrary musicLoadReporter;

    /// <summary>
    /// Holds one mutable entry per declared library, all created up front; RequestsOf rejects any
    /// other library.
    /// </summary>
    private readonly Dictionary<TLibrary, LibraryRequests> requests;

    /// <summary>
    /// Carries over between Advance calls, so step boundaries do not line up with the start of a
    /// leg.
    /// </summary>
    private SoundStepPhase samplesSinceStep;

    private SoundRequestCheckTimer checkTimer;

    /// <summary>Snapshot of what every library acknowledged in its last
    /// completed poll.</summary>
    public SoundAcknowledgements<TLibrary, TSound> Acknowledgements =>
        new(libraries,
            library => RequestsOf(library).Acknowledged);

    public SoundAcceptanceClock(
        ImmutableArray<TLibrary> libraries,
        TLibrary musicLoadReporter)
    {
        if (libraries.IsDefault)
        {
            throw new ArgumentException(
                "The sound libraries are required.", nameof(libraries));
        }
        if (libraries.Distinct().Count() != libraries.Length)
        {
            throw new ArgumentException(
                "Each sound library is listed once.", nameof(libraries));
        }
        if (!libraries.Contains(musicLoadReporter))
        {
            throw new ArgumentOutOfRangeException(nameof(musicLoadReporter),
                musicLoadReporter,
                "The music-load reporter must be one of the libraries.");
        }
        this.libraries = libraries;
        this.musicLoadReporter = musicLoadReporter;
        requests = libraries.ToDictionary(
            library => library, _ => new LibraryRequests());
    }

    public void Request(TLibrary library, RequestedSound<TSound>? request)
    {
        RequestsOf(library).Requested = request;
    }

    public void PauseForMusicLoad()
    {
        // Only the reporter's acknowledgement changes, and only until its next check overwrites
        // it; Taken is left alone, so a request already taken is still acted on.
        RequestsOf(musicLoadReporter).Acknowledged =
            SoundAcknowledgement<TSound>.MusicLoading;
        foreach (var libraryRequests in requests.Values) libraryRequests.Requested = null;
    }

    /// <summary>Runs the leg's sound timer polls, in the order they occur
    /// within it, writing one step per boundary into
    /// <paramref name="steps"/>.</summary>
    public int Advance(Span<SoundClockStep<TLibrary, TSound>> steps)
    {
        if (steps.Length < maximumSteps)
        {
            throw new ArgumentException(
                $"The sound clock requires {maximumSteps} step entries.",
                nameof(steps));
        }
        var count = 0;
        var sampleOffset = 0;
        // Example from phase 0: steps fall at offsets 64, 128, …, 512 (eight of them), then 22
        // more samples leave the phase at 22, so the next leg's first step is at offset 42.
        while (sampleOffset < legSamples)
        {
            if (samplesSinceStep.StepDue)
            {
                steps[count++] = Step(sampleOffset, 1);
                // The reset must come before striding, because a full phase strides by 0 and the
                // loop would never end.
                samplesSinceStep = default;
            }
            var stride = samplesSinceStep.Strided(legSamples - sampleOffset);
            samplesSinceStep = stride.Phase;
            sampleOffset += stride.Taken;
        }
        return count;
    }

    private SoundClockStep<TLibrary, TSound> Step(
        int sampleOffset, int periods)
    {
        // Advance returns the timer's new state together with whether checks are due, so the new
        // state has to be stored back into the field.
        var (checkTimer, due) = this.checkTimer.Advance(periods);
        this.checkTimer = checkTimer;
        return new SoundClockStep<TLibrary, TSound>(
            sampleOffset, periods,
            due ? new SoundRequestChecks<TLibrary, TSound>(libraries, Check)
                : null);
    }

    /// <summary>
    /// Shifts the pipeline one stage: the taken request is acted on and acknowledged, and the
    /// current request is taken. E.g. after Request(R) on an empty pipeline, the next check returns
    /// (null, false), the one after (R, true), and later ones (R, false) while R stays requested.
    /// </summary>
    private SoundRequestCheck<TSound> Check(TLibrary library)
    {
        var requests = RequestsOf(library);
        var acted = requests.ActedOn;
        var acting = requests.Taken;
        requests.ActedOn = acting;
        requests.Acknowledged = SoundAcknowledgement<TSound>.Of(acting);
        requests.Taken = requests.Requested;
        return new SoundRequestCheck<TSound>(
            acting, !Nullable.Equals(acting, acted));
    }

    private LibraryRequests RequestsOf(TLibrary library)
    {
        return requests.TryGetValue(library, out var held)
            ? held
            : throw new ArgumentOutOfRangeException(nameof(library), library,
                "The sound clock was not given this library.");
    }
}
