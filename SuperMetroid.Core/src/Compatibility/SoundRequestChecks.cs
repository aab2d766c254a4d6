/*
 * Holds one request check per library, built from a library list and a function that gives each
 * library's check. Indexing, equality, hashing and text all forward to the wrapped per-library
 * table.
 */
using System;
using SuperMetroid.Core.Compatibility;

namespace SuperMetroid.Core.Compatibility;

public readonly struct SoundRequestChecks<TLibrary, TSound> : IEquatable<SoundRequestChecks<TLibrary, TSound>>
    where TLibrary : struct, Enum
    where TSound : IEquatable<TSound>
{
    private readonly SoundAcceptanceClock<TLibrary, TSound>.ByLibrary<SoundRequestCheck<TSound>> byLibrary;

    public SoundRequestChecks(
        System.Collections.Immutable.ImmutableArray<TLibrary> libraries,
        Func<TLibrary, SoundRequestCheck<TSound>> checkOf)
    {
        byLibrary = new(libraries, checkOf);
    }

    public SoundRequestCheck<TSound> this[TLibrary library] => byLibrary[library];

    /// <summary>
    /// Two instances are equal exactly when their wrapped tables are, and GetHashCode uses the same
    /// table.
    /// </summary>
    public bool Equals(SoundRequestChecks<TLibrary, TSound> other) =>
        byLibrary.Equals(other.byLibrary);

    public override bool Equals(object? obj) =>
        obj is SoundRequestChecks<TLibrary, TSound> other && Equals(other);

    public override int GetHashCode() => byLibrary.GetHashCode();

    public override string ToString() => byLibrary.ToString();
}
