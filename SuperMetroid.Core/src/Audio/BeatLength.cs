/*
 * Holds a beat length as a count of clip frames plus a count of beats.
 */
using System;

namespace SuperMetroid.Core.Audio;

public sealed partial record BeatLength(long Frames, long Beats)
{
    /// <summary>
    /// Zero or negative frames throw when the record is constructed.
    /// </summary>
    public long Frames { get; init; } = Frames < 1
        ? throw new ArgumentOutOfRangeException(nameof(Frames), Frames, "A beat length spans at least one clip frame.")
        : Frames;
    public long Beats { get; init; } = Ensure.AtLeastZero(Beats);
}
