/*
 * Describes a slice of a sound clock update as a sample offset, a step count and optional
 * per-library request checks.
 */
using System;
using System.Collections.Immutable;

namespace SuperMetroid.Core.Compatibility;

public readonly record struct SoundClockStep<TLibrary, TSound>(
    int SampleOffset,
    int Steps,
    SoundRequestChecks<TLibrary, TSound>? Checks)
    where TLibrary : struct, Enum
    where TSound : IEquatable<TSound>
{
    /// <summary>Whether this slice checks the libraries' requests.</summary>
    public bool ChecksRequests => Checks is not null;
}
