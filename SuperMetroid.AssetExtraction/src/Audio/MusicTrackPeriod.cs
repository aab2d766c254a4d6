namespace SuperMetroid.AssetExtraction.Audio;

/// <summary>How a rendered track's playback runs on: a loop, an ending, or no period found.</summary>
internal abstract partial record MusicTrackPeriod : IEquatable<MusicTrackPeriod>
{
    /// <summary>How the rendered stream ends.</summary>
    internal abstract MusicTrackShape Shape { get; }

    /// <summary>The track returns to an earlier point and repeats.</summary>
    /// <param name="FirstArrival">The sample at which the repeated material first arrives.</param>
    /// <param name="SecondArrival">The sample at which it arrives again.</param>
    internal sealed record Loop(long FirstArrival, long SecondArrival) : MusicTrackPeriod
    {
        /// <summary>
        /// Each case fixes its own Shape, so callers can switch on Shape instead of testing the
        /// record type.
        /// </summary>
        internal override MusicTrackShape Shape => MusicTrackShape.Loops;
    }

    /// <summary>The track stops.</summary>
    /// <param name="EndSample">The sample at which it ends.</param>
    internal sealed record Ending(long EndSample) : MusicTrackPeriod
    {
        internal override MusicTrackShape Shape => MusicTrackShape.Ends;
    }

    /// <summary>Neither a loop nor an ending was found.</summary>
    internal sealed record NoneFound : MusicTrackPeriod
    {
        /// <summary>
        /// Carries no sample, so every NoneFound instance compares equal to every other under
        /// record equality.
        /// </summary>
        internal override MusicTrackShape Shape => MusicTrackShape.NoPeriodFound;
    }
}
